using System;
using System.Windows.Forms;
using VALVAFEN.Common;

namespace GarsaLin.Forms
{
    /// <summary>
    /// 选项: whether edits keep undo data (LocalSetting.IsUndoData) and which load the load
    /// correction checks (LocalSetting.ShowCool: 0 cooling, 1 heating, 2 both).
    /// </summary>
    public partial class FrmOptions : VALVAFEN.UIUtil.MyForm
    {
        public FrmOptions()
        {
            InitializeComponent();
        }

        private void FrmOptions_Load(object sender, EventArgs e)
        {
            this.chkUndoData.Checked = LocalSetting.IsUndoData;
            // A stored value outside the list shows as "both", the way FrmBurthenModify reads it.
            this.cmbShowCool.SelectedIndex = LocalSetting.ShowCool == 0 || LocalSetting.ShowCool == 1 ? LocalSetting.ShowCool : 2;
        }

        private void kbOK_Click(object sender, EventArgs e)
        {
            LocalSetting.IsUndoData = this.chkUndoData.Checked;
            LocalSetting.ShowCool = this.cmbShowCool.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
