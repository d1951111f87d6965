/*
 * Maintenance dialog for the outdoor unit design condition table. It hands FrmTableUpkeep its
 * grid, its title and the helper methods that load, add, update and delete rows.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 室外机设计工况表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmOdusDesignCondition : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvOdusDesignCondition = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmOdusDesignCondition()
        {
            InitializeTable(dgvOdusDesignCondition, "室外机设计工况", OdusDesignConditionHelper.Get,
                row => OdusDesignConditionHelper.Add((db5DataSet.OdusDesignConditionRow)row), OdusDesignConditionHelper.Update, OdusDesignConditionHelper.Delete);
        }
    }
}
