/*
 * Wires the indoor-unit controller grid to the Accessory table through AccessoryHelper's load,
 * add, update and delete calls in InitializeTable.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室内机线控器、遥控器配件表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmIdacControllerList : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvController = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmIdacControllerList()
        {
            // The add lambda casts the untyped row to AccessoryRow.
            InitializeTable(dgvController, "室内机控制器", AccessoryHelper.GetAll,
                row => AccessoryHelper.Add((db5DataSet.AccessoryRow)row), AccessoryHelper.Update, AccessoryHelper.Delete);
        }
    }
}
