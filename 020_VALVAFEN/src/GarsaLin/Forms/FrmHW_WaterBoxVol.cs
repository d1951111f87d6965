/*
 * Wires the hot-water tank volume grid to HW_WaterBoxVolHelper's load, add, update and delete
 * calls through InitializeTable.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 生活热水水箱容积表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmHW_WaterBoxVol : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvWaterBoxVol = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmHW_WaterBoxVol()
        {
            // The add lambda casts the untyped row, so a row of another table type would throw
            // InvalidCastException.
            InitializeTable(dgvWaterBoxVol, "热水水箱容积", HW_WaterBoxVolHelper.GetAll,
                row => HW_WaterBoxVolHelper.Add((db5DataSet.HW_WaterBoxVolRow)row), HW_WaterBoxVolHelper.Update, HW_WaterBoxVolHelper.Delete);
        }
    }
}
