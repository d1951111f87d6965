/*
 * Wires the metric-to-imperial unit grid to ImperialUnitHelper's load, add, update and delete
 * calls through InitializeTable.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 公制英制对照表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmImperialUnit : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvImperialUnit = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmImperialUnit()
        {
            // The add lambda casts the untyped row to ImperialUnitRow.
            InitializeTable(dgvImperialUnit, "英制单位", ImperialUnitHelper.GetAll,
                row => ImperialUnitHelper.Add((db5DataSet.ImperialUnitRow)row), ImperialUnitHelper.Update, ImperialUnitHelper.Delete);
        }
    }
}
