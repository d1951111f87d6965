/*
 * Wires the fresh-air static pressure grid to NewWindPressureHelper through InitializeTable, with
 * Get as the loader.
 */
using AlteVan;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 外机新风静压表维护 (FrmTableUpkeep).
    /// </summary>
    public class FrmNewWindPressure : FrmTableUpkeep
    {
        private VALVAFEN.ControlEx.DataGridViewEx dgvNewWindPressure = new VALVAFEN.ControlEx.DataGridViewEx();

        public FrmNewWindPressure()
        {
            // Add receives the row cast to NewWindPressureRow; any other row type throws on the
            // cast.
            InitializeTable(dgvNewWindPressure, "新风静压", NewWindPressureHelper.Get,
                row => NewWindPressureHelper.Add((db5DataSet.NewWindPressureRow)row), NewWindPressureHelper.Update, NewWindPressureHelper.Delete);
        }
    }
}
