/*
 * Binds the generic fall-height helper to the heating table, giving it its own static adapter.
 */
using AlteVan.db5DataSetTableAdapters;

/// <summary>
/// 制热落差修正系数表对数据库操作的封装函数。
/// </summary>
namespace AlteVan
{
    public class HeatingFallHeightCoefficienHelper : FallHeightCoefficienHelper<HeatingFallHeightCoefficienTableAdapter, db5DataSet.HeatingFallHeightCoefficienDataTable>
    {
    }
}
