/*
 * Binds the HW_WaterPipe table, which pairs a water tank model with a pipe model, to the shared
 * adapter base. It adds a delete by ID and a typed insert.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class HW_WaterPipeTableAdapter : TableAdapterBase<db5DataSet.HW_WaterPipeDataTable>
    {
        public HW_WaterPipeTableAdapter()
            : base("HW_WaterPipe", "ID Integer, WaterTankModel VarWChar, PipeModel VarWChar")
        {
            // The only added query, at the CommandCollection[1] index used by DeleteById.
            this.AddQuery("DELETE FROM `HW_WaterPipe` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// Both values are text, in column order.
        /// </summary>
        public virtual int Insert(string WaterTankModel, string PipeModel)
        {
            return this.Execute(this.Adapter.InsertCommand, WaterTankModel, PipeModel);
        }
    }
}
