/*
 * Wires the tank-to-outdoor-unit grid to HW_WaterTankHelper's table-specific WaterTankOdus load,
 * add, update and delete methods through InitializeTable.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 热水水箱(转发器)与室外机搭配表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmHW_WaterTank_Odus : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvWaterTankOdus = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmHW_WaterTank_Odus()
        {
            // The add lambda casts to HW_WaterTank_OdusRow before calling AddWaterTankOdus.
            InitializeTable(dgvWaterTankOdus, "水箱与室外机搭配", HW_WaterTankHelper.GetWaterTankOdusTable,
                row => HW_WaterTankHelper.AddWaterTankOdus((db5DataSet.HW_WaterTank_OdusRow)row), HW_WaterTankHelper.UpdateWaterTankOdus, HW_WaterTankHelper.DeleteWaterTankOdus);
        }
    }
}
