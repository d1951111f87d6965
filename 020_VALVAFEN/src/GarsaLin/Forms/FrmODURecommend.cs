/*
 * Wires the outdoor-unit recommendation grid to OdusRecommendHelper through InitializeTable, with
 * GetOdusByIdus loading the rows.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室内机推荐配套室外机表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmODURecommend : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvODURecommend = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmODURecommend()
        {
            InitializeTable(dgvODURecommend, "室外机推荐", OdusRecommendHelper.GetOdusByIdus,
                row =>
                {
                    db5DataSet.OdusRecommendRow ds = (db5DataSet.OdusRecommendRow)row;
                    return OdusRecommendHelper.Add(ds.AreaId, ds.IdusName, ds.OdusName, ds.IsRecommend);
                }, OdusRecommendHelper.Update, OdusRecommendHelper.Delete);
        }
    }
}
