/*
 * Wraps the OdusRecommend table, which links an IdusName to an OdusName per AreaId with a
 * recommend flag. The constructor registers three statements, and their order fixes their slots.
 * Slot 1 is a select by area and indoor name, slot 2 is a delete that matches all five columns,
 * and slot 3 is a delete by ID.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class OdusRecommendTableAdapter : TableAdapterBase<db5DataSet.OdusRecommendDataTable>
    {
        public OdusRecommendTableAdapter()
            : base("OdusRecommend", "ID Integer, AreaId Integer, IdusName VarWChar, OdusName VarWChar, IsRecommend Boolean")
        {
            this.AddQuery("SELECT ID, AreaId, IdusName, OdusName, IsRecommend FROM OdusRecommend WHERE (AreaId = ?) AND (IdusName = ?)", "AreaId", "IdusName");
            this.AddQuery("DELETE FROM `OdusRecommend` WHERE (`ID` = ?) AND (`AreaId` = ?) AND (`IdusName` = ?) AND (`OdusName` = ?) AND (`IsRecommend` = ?)", "Original_ID", "Original_AreaId", "Original_IdusName", "Original_OdusName", "Original_IsRecommend");
            this.AddQuery("DELETE FROM `OdusRecommend` WHERE (`ID` = ?)", "ID");
        }

        public virtual db5DataSet.OdusRecommendDataTable GetDataByAreaAndIDU(int AreaId, string IdusName)
        {
            // Runs slot 1 with AreaId and IdusName, in the order of its two placeholders, and
            // returns the matching rows as a typed table.
            return this.Select(1, AreaId, IdusName);
        }

        public virtual int Delete(int Original_ID, int Original_AreaId, string Original_IdusName, string Original_OdusName, bool Original_IsRecommend)
        {
            // A row is removed only when all five stored values equal the arguments; with ID 7 but
            // an IsRecommend of false against a stored true, the WHERE clause fails and the row
            // stays.
            return this.Execute(this.CommandCollection[2], Original_ID, Original_AreaId, Original_IdusName, Original_OdusName,
                Original_IsRecommend);
        }

        public virtual int DeleteById(int ID)
        {
            return this.Execute(this.CommandCollection[3], ID);
        }

        public virtual int Insert(Nullable<int> AreaId, string IdusName, string OdusName, Nullable<bool> IsRecommend)
        {
            return this.Execute(this.Adapter.InsertCommand, AreaId, IdusName, OdusName, IsRecommend);
        }
    }
}
