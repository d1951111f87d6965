/*
 * Wires the hot-water pipe grid to HW_WaterPipeHelper's load, add, update and delete calls through
 * InitializeTable.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 生活热水水箱配管表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmHW_WaterPipe : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvWaterPipe = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmHW_WaterPipe()
        {
            // Add gets the row cast to HW_WaterPipeRow; any other row type throws on the cast.
            InitializeTable(dgvWaterPipe, "热水水管", HW_WaterPipeHelper.GetAll,
                row => HW_WaterPipeHelper.Add((db5DataSet.HW_WaterPipeRow)row), HW_WaterPipeHelper.Update, HW_WaterPipeHelper.Delete);
        }
    }
}
