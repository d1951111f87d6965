/*
 * Maintenance dialog for the outdoor unit capacity limit table, built by handing FrmTableUpkeep
 * its grid, its title and the helper's load, add, update and delete methods.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室外机地暖能力限制表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmOdusLimitCapacity : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvOdusLimitCapacity = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmOdusLimitCapacity()
        {
            InitializeTable(dgvOdusLimitCapacity, "室外机能力限制", OdusLimitCapacityHelper.GetData,
                row => OdusLimitCapacityHelper.Add((db5DataSet.OdusLimitCapacityRow)row), OdusLimitCapacityHelper.Update, OdusLimitCapacityHelper.Delete);
        }
    }
}
