/*
 * Maps the PipingThickness table, whose rows hold Caliber, PipingType and two thickness strings,
 * Thickness_metric then Thickness_im; Insert writes these four text values in that order.
 */
namespace AlteVan.db5DataSetTableAdapters
{
    public class PipingThicknessTableAdapter : TableAdapterBase<db5DataSet.PipingThicknessDataTable>
    {
        public PipingThicknessTableAdapter()
            : base("PipingThickness", "ID Integer, Caliber VarWChar, PipingType VarWChar, Thickness_metric VarWChar, Thickness_im VarWChar")
        {
        }

        public virtual int Insert(string Caliber, string PipingType, string Thickness_metric, string Thickness_im)
        {
            return this.Execute(this.Adapter.InsertCommand, Caliber, PipingType, Thickness_metric, Thickness_im);
        }
    }
}
