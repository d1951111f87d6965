/*
 * Wires the heating match coefficient grid to HeatingMatchCoefficientHelper through
 * InitializeTable: GetHeatingMatchCoefficient loads the rows, and Add, Update and Delete save
 * changes.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 制热配比修正系数表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmHeatingMatchCoefficient : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvHeatingMatchCoefficient = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmHeatingMatchCoefficient()
        {
            // Add receives the row cast to HeatingMatchCoefficientRow, and any other row type
            // throws on the cast.
            InitializeTable(dgvHeatingMatchCoefficient, "制热配比修正系数", HeatingMatchCoefficientHelper.GetHeatingMatchCoefficient,
                row => HeatingMatchCoefficientHelper.Add((db5DataSet.HeatingMatchCoefficientRow)row), HeatingMatchCoefficientHelper.Update, HeatingMatchCoefficientHelper.Delete);
        }
    }
}
