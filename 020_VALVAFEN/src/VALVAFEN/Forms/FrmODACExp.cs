/*
 * Shows a list of odusRow items by their NameCustomer value in a read-only grid and lets the user
 * pick one. Double-clicking a row or pressing OK stores the current row's item in SelectItem and
 * closes with DialogResult.OK. Cancel closes with DialogResult.Cancel and leaves SelectItem as it
 * was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.UIUtil;
using odusRow = AlteVan.db5DataSet.odusRow;
using AlteVan;


namespace VALVAFEN.Forms
{
    public partial class FrmODACexp : MyForm
    {
        public FrmODACexp(List<odusRow> listAll)
        {
            this.InitializeComponent();
            this.dgvODU.AutoGenerateColumns = false;
            this.dgvODU.DataSource = listAll;
        }

        #region 成员
        odusRow _selectItem = null;
        public odusRow SelectItem
        {
            get { return _selectItem; }
            set { _selectItem = value; }
        }
        #endregion

        private void kryptonDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The count check comes first because CurrentRow is null when the list is empty.
            if (this.dgvODU.RowCount <= 0 || this.dgvODU.CurrentRow.Index < 0)
                return;

            // The grid is bound to a plain List, which does not support sorting, so the current
            // row index is the list index.
            _selectItem = (this.dgvODU.DataSource as List<odusRow>)[this.dgvODU.CurrentRow.Index];
            this.DialogResult = DialogResult.OK;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            if (this.dgvODU.RowCount <= 0 || this.dgvODU.CurrentRow.Index < 0)
                return;

            _selectItem = (this.dgvODU.DataSource as List<odusRow>)[this.dgvODU.CurrentRow.Index];
            this.DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }

}
