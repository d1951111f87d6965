/*
 * Binds the generic fall-height helper to the cooling table, so its static methods and adapter
 * serve cooling rows.
 */
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 制冷落差修正系数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class CoolingFallHeightCoefficienHelper : FallHeightCoefficienHelper<CoolingFallHeightCoefficienTableAdapter, db5DataSet.CoolingFallHeightCoefficienDataTable>
    {
    }
}
