/*
 * Maintenance dialog for the indoor unit recommendation table, built by handing FrmTableUpkeep its
 * grid, its title and the helper's load, add, update and delete methods.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室内机推荐表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmRoomIdus : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvRoomIdus = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmRoomIdus()
        {
            InitializeTable(dgvRoomIdus, "室内机推荐", IdusRecommendHelper.GetIdusRecommend,
                row => IdusRecommendHelper.Add((db5DataSet.IdusRecommendRow)row), IdusRecommendHelper.Update, IdusRecommendHelper.Delete);
        }
    }
}
