/*
 * Binds the CalculateParameter table to the shared adapter base with a delete by ID and a typed
 * insert. Every column except ID is text, including the range bounds and the computed value.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class CalculateParameterTableAdapter : TableAdapterBase<db5DataSet.CalculateParameterDataTable>
    {
        public CalculateParameterTableAdapter()
            : base("CalculateParameter",
                "ID Integer, ParaValue VarWChar, OtherParaValue VarWChar, ParaRangeMin VarWChar, ParaRangeMax VarWChar, " +
                "OtherMin VarWChar, OtherMax VarWChar, ParaType VarWChar, CalculateValue VarWChar")
        {
            // Registered first, so CommandCollection[1] in DeleteById refers to it.
            this.AddQuery("DELETE FROM `CalculateParameter` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// All eight arguments are strings because the columns are VarWChar. Any numeric meaning
        /// has to be parsed by the caller.
        /// </summary>
        public virtual int Insert(string ParaValue, string OtherParaValue, string ParaRangeMin, string ParaRangeMax, string OtherMin, string OtherMax, string ParaType, string CalculateValue)
        {
            return this.Execute(this.Adapter.InsertCommand, ParaValue, OtherParaValue, ParaRangeMin, ParaRangeMax, OtherMin,
                OtherMax, ParaType, CalculateValue);
        }
    }
}
