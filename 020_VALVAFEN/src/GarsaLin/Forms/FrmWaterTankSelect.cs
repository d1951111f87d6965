/*
 * A selection dialog that shows the given water tank rows in a one-column, read-only grid. OK or a
 * double-click on a cell puts the current row, wrapped in a one-item list, into SelectItem and
 * sets DialogResult to OK. Cancel sets DialogResult to Cancel and leaves SelectItem unchanged.
 * Only the constructor that takes listAll binds any rows.
 */
using VALVAFEN.UIUtil;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteVan;

namespace GarsaLin.Forms
{
    public partial class FrmWaterTankSelect : MyForm
    {
        public List<db5DataSet.HW_WaterTankRow> SelectItem
        {
            get { return _selectItem; }
            set { _selectItem = value; }
        }
        private List<db5DataSet.HW_WaterTankRow> _selectItem = null;

        public FrmWaterTankSelect()
        {
            InitializeComponent();
        }

        public FrmWaterTankSelect(List<db5DataSet.HW_WaterTankRow> listAll)
        {
            InitializeComponent();
            // With auto-generation off, only the designer's Column1 shows, which is bound to
            // NameCustomer.
            dgvIDU.AutoGenerateColumns = false;
            dgvIDU.DataSource = listAll;
        }

        private void kryptonDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
           
            Return();
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            Return();
        }

        /// <summary>
        /// 选择内机后关闭窗口
        /// </summary>
        private void Return()
        {
            // When the grid is empty, nothing is returned and DialogResult is not set, so a modal
            // dialog stays open.
            if (dgvIDU.RowCount <= 0||dgvIDU.CurrentRow.Index<0)
            {
                return;
            }

            _selectItem = new List<db5DataSet.HW_WaterTankRow>();;

            // The grid row index is used as an index into the bound list, so DataSource must still
            // be the List passed to the constructor for this cast to hold.
            _selectItem.Add(((List<AlteVan.db5DataSet.HW_WaterTankRow>) dgvIDU.DataSource)[dgvIDU.CurrentRow.Index]);


            DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
