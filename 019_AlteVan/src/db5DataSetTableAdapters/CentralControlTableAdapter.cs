/*
 * Binds the CentralControl table to the shared adapter base, with a delete by ID and a typed
 * insert. The table holds controller names, model, unit type, area, capacity limits, picture,
 * remarks, language and five description slots.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class CentralControlTableAdapter : TableAdapterBase<db5DataSet.CentralControlDataTable>
    {
        public CentralControlTableAdapter()
            : base("CentralControl",
                "ID Integer, ControlNameCN VarWChar, ControlNameEN VarWChar, ControlModel VarWChar, UnitType Integer, " +
                "AreaID Integer, MaxIdusCount Integer, MaxFloorCount Integer, PicName VarWChar, RemarkCN VarWChar, " +
                "RemarkEN VarWChar, lang_id Integer, Description1 VarWChar, Description2 VarWChar, Description3 VarWChar, " +
                "Description4 VarWChar, Description5 VarWChar")
        {
            // The only added query, so it sits at CommandCollection[1], the index DeleteById uses.
            this.AddQuery("DELETE FROM `CentralControl` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// Sixteen values follow the column list after ID, from ControlNameCN through Description5.
        /// In this table the area column is spelled AreaID.
        /// </summary>
        public virtual int Insert(string ControlNameCN, string ControlNameEN, string ControlModel, Nullable<int> UnitType, Nullable<int> AreaID, Nullable<int> MaxIdusCount, Nullable<int> MaxFloorCount, string PicName, string RemarkCN, string RemarkEN, Nullable<int> lang_id, string Description1, string Description2, string Description3, string Description4, string Description5)
        {
            return this.Execute(this.Adapter.InsertCommand, ControlNameCN, ControlNameEN, ControlModel, UnitType, AreaID,
                MaxIdusCount, MaxFloorCount, PicName, RemarkCN, RemarkEN, lang_id, Description1, Description2, Description3,
                Description4, Description5);
        }
    }
}
