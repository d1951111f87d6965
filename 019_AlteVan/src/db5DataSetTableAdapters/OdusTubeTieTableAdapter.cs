/*
 * Wraps the OdusTubeTie table, whose rows pair a MinEnergy to MaxEnergy range per AreaId and Type
 * with three tube-diameter strings; DeleteById runs the delete registered at slot 1.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class OdusTubeTieTableAdapter : TableAdapterBase<db5DataSet.OdusTubeTieDataTable>
    {
        public OdusTubeTieTableAdapter()
            : base("OdusTubeTie",
                "ID Integer, AreaId Integer, Type Integer, MinEnergy Double, MaxEnergy Double, LTubeDiameter VarWChar, " +
                "GTubeDiameter1 VarWChar, GTubeDiameter2 VarWChar")
        {
            this.AddQuery("DELETE FROM `OdusTubeTie` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> AreaId, Nullable<int> Type, Nullable<double> MinEnergy, Nullable<double> MaxEnergy, string LTubeDiameter, string GTubeDiameter1, string GTubeDiameter2)
        {
            // The range bounds come before the diameters, as in the column list, and
            // GTubeDiameter1 and GTubeDiameter2 must stay in that order.
            return this.Execute(this.Adapter.InsertCommand, AreaId, Type, MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1,
                GTubeDiameter2);
        }
    }
}
