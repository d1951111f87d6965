/*
 * Yes/No dialog on BaseForm with a check box for not showing the prompt again. Each button copies
 * the check box state into Ignore before setting DialogResult. That closes the shown dialog, so
 * callers read Ignore afterwards to get the state chosen along with the answer.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Common;
using GarsaLin.Common;
using VALVAFEN.UIUtil;

namespace GarsaLin.UIUtil
{
    public partial class MessageBoxExp : BaseForm
    {
        private bool _Ignore = false;
        public bool Ignore
        {
            get { return _Ignore; }
            set { _Ignore = value; }
        }
        public MessageBoxExp(string strMessage)
        {
            InitializeComponent();
            this.txt_Message.Text = strMessage;
        }
        public MessageBoxExp(string strTitle,string strMessage)
        {
            InitializeComponent();
            // lblFormText is inherited from BaseForm and shows the title.
            this.lblFormText.Text = strTitle;
            this.txt_Message.Text = strMessage;
        }

        private void btn_Yes_Click(object sender, EventArgs e)
        {
            this._Ignore = this.chk_Ignore.Checked;
            DialogResult = DialogResult.Yes;
        }

        private void btn_No_Click(object sender, EventArgs e)
        {
            this._Ignore = this.chk_Ignore.Checked;
            DialogResult = DialogResult.No;
        }
    }
}
