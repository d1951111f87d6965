/*
 * Wires the tank maximum-quantity grid to HW_WaterTankMaxQtyHelper's load, add, update and delete
 * calls through InitializeTable.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室外机可接热水水箱最大台数表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmHW_WaterTankMaxQty : FrmTableUpkeep
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the grid already exists when
        /// InitializeTable receives it.
        /// </summary>
        private VALVAFEN.ControlEx.DataGridViewEx dgvWaterTankMaxQty = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmHW_WaterTankMaxQty()
        {
            InitializeTable(dgvWaterTankMaxQty, "水箱最大台数", HW_WaterTankMaxQtyHelper.GetAll,
                row => HW_WaterTankMaxQtyHelper.Add((db5DataSet.HW_WaterTankMaxQtyRow)row), HW_WaterTankMaxQtyHelper.Update, HW_WaterTankMaxQtyHelper.Delete);
        }
    }
}
