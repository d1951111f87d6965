/*
 * Wraps the IdusRecommend table, handing the base its name and ten columns and registering one
 * delete-by-ID statement.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class IdusRecommendTableAdapter : TableAdapterBase<db5DataSet.IdusRecommendDataTable>
    {
        public IdusRecommendTableAdapter()
            : base("IdusRecommend",
                "ID Integer, AreaId Integer, RoomId Integer, IndoorSerialId Integer, IdusName VarWChar, Freq Double, Phase Double, " +
                "Volt VarWChar, DisPlay Integer, IsRecommend Boolean")
        {
            this.AddQuery("DELETE FROM `IdusRecommend` WHERE (`ID` = ?)", "ID");
        }

        public virtual int DeleteById(int ID)
        {
            // Slot 1 holds the delete added in the constructor; another AddQuery placed before it
            // would redirect this call.
            return this.Execute(this.CommandCollection[1], ID);
        }

        public virtual int Insert(Nullable<int> AreaId, Nullable<int> RoomId, Nullable<int> IndoorSerialId, string IdusName, Nullable<double> Freq, Nullable<double> Phase, string Volt, Nullable<int> DisPlay, Nullable<bool> IsRecommend)
        {
            // Arguments follow the column list after ID, ending with the nullable IsRecommend
            // flag.
            return this.Execute(this.Adapter.InsertCommand, AreaId, RoomId, IndoorSerialId, IdusName, Freq, Phase, Volt, DisPlay,
                IsRecommend);
        }
    }
}
