/*
 * Asks for the management password and closes with OK only when the remote service accepts it for
 * the logged-in user. A hidden check box can switch the form into a change-password layout by
 * swapping which text boxes are editable.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using VALVAFEN.UIUtil;
using DranoRen.ServiceFacade;
using VALVAFEN.Comm;

namespace VALVAFEN.Forms
{
    public partial class FrmPassword : MyForm
    {
        public FrmPassword()
        {
            InitializeComponent();
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            try {
                // Blank or whitespace-only input stops here with a message and never reaches the
                // service.
                if (string.IsNullOrEmpty(this.Ensurektbx.Text) || string.IsNullOrWhiteSpace(this.Ensurektbx.Text)) {
                    MessageBox.Show(Localization.GetShonMsg("8000"));
                    return;
                }
                bool passwordPass = false;
                // Verifies against the current user's name, so UserBase.User must be set before
                // this form is used.
                passwordPass = ServiceBase.Face.CheckUserPassword(UserBase.User.UserName, this.Ensurektbx.Text);
                if (!passwordPass)
                {
                    MessageBox.Show(Localization.GetShonMsg("8001"), Localization.GetShonMsg("2000"));
                    // A rejected password clears the box for retyping, and the dialog stays open.
                    this.Ensurektbx.Text = "";
                    return;
                }
                this.DialogResult = DialogResult.OK;
            } catch (EndpointNotFoundException ex) {
                MessageBox.Show(Localization.GetShonMsg("8002"));
                Common.Logger.Write("FrmPassword密码管理界面确定问题,kbOK_Click()." + ex);
            } catch (Exception ex) {
                Common.Logger.Write("FrmPassword,价格密码管理界面确定时出现问题,kbOK_Click()." + ex);
            }
        }
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void kryptonCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checked enables the old, new and confirm boxes and locks the main password box;
            // unchecked does the reverse.
            if (this.kryptonCheckBox1.Checked){
                this.Ensurektbx.Enabled = false;
                this.kryptonTextBox2.Enabled = true;
                this.kryptonTextBox3.Enabled = true;
                this.kryptonTextBox4.Enabled = true;
            }
            else{
                this.Ensurektbx.Enabled = true;
                this.kryptonTextBox2.Enabled = false;
                this.kryptonTextBox3.Enabled = false;
                this.kryptonTextBox4.Enabled = false;
            }
        }
    }
}
