/*
 * Maps the OdusSeriesRecommend table for inserts: the base receives the name and six columns, and
 * Insert passes FuncType, AreaId, Model, BuildingTypeID and IsRecommend in column order;
 * BuildingTypeID is text, not an integer.
 */
using System;

namespace AlteVan.db5DataSetTableAdapters
{
    public class OdusSeriesRecommendTableAdapter : TableAdapterBase<db5DataSet.OdusSeriesRecommendDataTable>
    {
        public OdusSeriesRecommendTableAdapter()
            : base("OdusSeriesRecommend", "ID Integer, FuncType Integer, AreaId Integer, Model VarWChar, BuildingTypeID VarWChar, IsRecommend Boolean")
        {
        }

        public virtual int Insert(Nullable<int> FuncType, Nullable<int> AreaId, string Model, string BuildingTypeID, Nullable<bool> IsRecommend)
        {
            return this.Execute(this.Adapter.InsertCommand, FuncType, AreaId, Model, BuildingTypeID, IsRecommend);
        }
    }
}
