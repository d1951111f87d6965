/*
 * Binds the BuildingType table, which holds Chinese and English names, an ID, an order and a
 * lang_id, to the shared adapter base. It adds a delete by ID and a typed insert.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class BuildingTypeTableAdapter : TableAdapterBase<db5DataSet.BuildingTypeDataTable>
    {
        public BuildingTypeTableAdapter()
            : base("BuildingType",
                "ID Integer, BuildingType_Ch VarWChar, BuildingType_En VarWChar, BuildingType_ID Integer, Display_Order Integer, " +
                "Type Integer, Remark VarWChar, lang_id Integer")
        {
            // The first added query, which DeleteById reaches as CommandCollection[1].
            this.AddQuery("DELETE FROM `BuildingType` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        /// <summary>
        /// The seven values run in column order after ID. BuildingType_ID is a column of its own,
        /// separate from the row key ID.
        /// </summary>
        public virtual int Insert(string BuildingType_Ch, string BuildingType_En, Nullable<int> BuildingType_ID, Nullable<int> Display_Order, Nullable<int> Type, string Remark, Nullable<int> lang_id)
        {
            return this.Execute(this.Adapter.InsertCommand, BuildingType_Ch, BuildingType_En, BuildingType_ID, Display_Order,
                Type, Remark, lang_id);
        }
    }
}
