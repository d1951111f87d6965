/*
 * Wraps the Room table: the base gets its name and thirteen columns, and a delete-by-ID statement
 * is registered before an unconditional delete, which DeleteById and DeleteAll reach as slots 1
 * and 2.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class RoomTableAdapter : TableAdapterBase<db5DataSet.RoomDataTable>
    {
        public RoomTableAdapter()
            : base("Room",
                "ID Integer, Type_Chinese VarWChar, Type_English VarWChar, CoolLoad VarWChar, HeatLoad VarWChar, " +
                "WindLoad VarWChar, MaxLoad VarWChar, RoomId Integer, SortNumber Integer, ListType Integer, lang_id Integer, " +
                "Comment_Chinese VarWChar, PrimaryKey VarWChar")
        {
            this.AddQuery("DELETE FROM `Room` WHERE (`ID` = ?)", "ID");
            this.AddQuery("DELETE FROM `Room`");
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int DeleteAll()
        {
            // Removes every Room row; the slot number ties this to the second AddQuery, so the
            // constructor's order must be kept.
            return this.Execute(this.CommandCollection[2]);
        }

        public virtual int Insert(string Type_Chinese, string Type_English, string CoolLoad, string HeatLoad, string WindLoad, string MaxLoad, Nullable<int> RoomId, Nullable<int> SortNumber, Nullable<int> ListType, Nullable<int> lang_id, string Comment_Chinese, string PrimaryKey)
        {
            // PrimaryKey is an ordinary text column passed last, separate from ID, and RoomId is
            // likewise a plain integer column.
            return this.Execute(this.Adapter.InsertCommand, Type_Chinese, Type_English, CoolLoad, HeatLoad, WindLoad, MaxLoad,
                RoomId, SortNumber, ListType, lang_id, Comment_Chinese, PrimaryKey);
        }
    }
}
