/*
 * Binds the IdusBranchTubeTie table to the shared adapter base with a delete by ID and a typed
 * insert. Each row ties an area and type, plus an energy range, to one liquid and two gas tube
 * diameters.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class IdusBranchTubeTieTableAdapter : TableAdapterBase<db5DataSet.IdusBranchTubeTieDataTable>
    {
        public IdusBranchTubeTieTableAdapter()
            : base("IdusBranchTubeTie",
                "ID Integer, AreaId Integer, Type Integer, MinEnergy VarWChar, MaxEnergy VarWChar, LTubeDiameter VarWChar, " +
                "GTubeDiameter1 VarWChar, GTubeDiameter2 VarWChar")
        {
            // The first added query, at the CommandCollection[1] index used by DeleteById.
            this.AddQuery("DELETE FROM `IdusBranchTubeTie` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// MinEnergy, MaxEnergy and the three diameters are text columns, so callers must parse
        /// them to compare sizes. Only AreaId and Type are nullable integers.
        /// </summary>
        public virtual int Insert(Nullable<int> AreaId, Nullable<int> Type, string MinEnergy, string MaxEnergy, string LTubeDiameter, string GTubeDiameter1, string GTubeDiameter2)
        {
            return this.Execute(this.Adapter.InsertCommand, AreaId, Type, MinEnergy, MaxEnergy, LTubeDiameter, GTubeDiameter1,
                GTubeDiameter2);
        }
    }
}
