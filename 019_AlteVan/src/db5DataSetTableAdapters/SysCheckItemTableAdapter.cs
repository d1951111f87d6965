/*
 * Wraps the SysCheckItem table, whose rows carry a SysCheckId, check type, value and title plus
 * the text fields OdusModels, OdusCoolCaps and OutdoorIds. The constructor adds a delete-by-ID
 * statement that DeleteById uses at slot 1.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class SysCheckItemTableAdapter : TableAdapterBase<db5DataSet.SysCheckItemDataTable>
    {
        public SysCheckItemTableAdapter()
            : base("SysCheckItem",
                "ID Integer, SysCheckId Integer, Type Integer, SortNumber Integer, CheckType Integer, CheckValue VarWChar, " +
                "Title VarWChar, OdusModels VarWChar, OdusCoolCaps VarWChar, OutdoorIds VarWChar, Description VarWChar")
        {
            this.AddQuery("DELETE FROM `SysCheckItem` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> SysCheckId, Nullable<int> Type, Nullable<int> SortNumber, Nullable<int> CheckType, string CheckValue, string Title, string OdusModels, string OdusCoolCaps, string OutdoorIds, string Description)
        {
            // Ten values follow the column list after ID; OdusModels, OdusCoolCaps and OutdoorIds
            // are all strings, so swapping them raises no type error.
            return this.Execute(this.Adapter.InsertCommand, SysCheckId, Type, SortNumber, CheckType, CheckValue, Title,
                OdusModels, OdusCoolCaps, OutdoorIds, Description);
        }
    }
}
