/*
 * Registration dialog: on load it shows a code from SoftMainReg, and the user must type the code
 * that SoftMainReg.GetRMNum returns. A match records the registration under the current user's
 * registry hive and sets LocalSetting.IsRegister. A wrong or blank entry shows a warning and
 * selects the text for retyping. Escape or the cancel button closes the form without registering.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using VALVAFEN.Comm;

namespace VALVAFEN.Forms
{
    public partial class FrmRegister : UIUtil.MyForm
    {
        public static bool state = true;
        /// <summary>
        /// Supplies both the displayed code and the expected one that btnReg_Click compares
        /// against.
        /// </summary>
        Common.SoftMainReg softMReg = new Common.SoftMainReg();
        public FrmRegister()
        {
            InitializeComponent();
            InitControl();
        }
        public void InitControl()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtRNum.ToString()) || string.IsNullOrEmpty(txtRNum.ToString())) {
                    MessageBox.Show(this, Localization.GetShonMsg("9003"), Localization.GetShonMsg("9000"), MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("9004"), Localization.GetShonMsg("9001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Common.Logger.Write("FrmRegister,注册界面码初始化时有软件异常,InitControl()." + ex);
            }
        }
        private void FrmRegister_Load(object sender, EventArgs e)
        {
            // Filled at Load, which runs after the constructor's InitControl.
            this.txtMNum.Text = softMReg.GetMMNum();
        }
        private void btnReg_Click(object sender, EventArgs e)
        {
            try
            {
                // Exact, case-sensitive comparison with no trimming, so stray spaces make an
                // otherwise correct code fail.
                if (this.txtRNum.Text == softMReg.GetRMNum())
                {
                    RegistryKey currentUser = Registry.CurrentUser;
                    // Opens HKCU\Software for writing, then creates the vendor key beneath it, or
                    // opens it if it already exists; the product key follows the same pattern.
                    RegistryKey subSoft = currentUser.OpenSubKey("Software", true).CreateSubKey("Jalsato Electric Appliances");
                    RegistryKey subReg = subSoft.CreateSubKey("Jalsato Home AC Selector");
                    // The entered code itself becomes a subkey name, with a fixed UserName value
                    // written inside it.
                    RegistryKey subUser = subReg.CreateSubKey(this.txtRNum.Text);
                    subUser.SetValue("UserName", "Rsoft");
                    // Set only after every registry write has succeeded, so a write failure leaves
                    // the flag untouched.
                    Common.LocalSetting.IsRegister = true;
                    MessageBox.Show(Localization.GetShonMsg("9005"), Localization.GetShonMsg("9002"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Callers see Yes, not OK, as the success result.
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                }
                else if (string.IsNullOrEmpty(this.txtRNum.Text))
                {
                    MessageBox.Show(Localization.GetShonMsg("9006"), Localization.GetShonMsg("9001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtRNum.SelectAll();
                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("9007"), Localization.GetShonMsg("9001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtRNum.SelectAll();
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as refused registry access, shows message 9008, logs the
                // exception and keeps the dialog open.
                string strMsgErr = Localization.GetShonMsg("9008");
                MessageBox.Show(strMsgErr, Localization.GetShonMsg("9001"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Common.Logger.Write("FrmRegister,【确定】注册码输入后对比异常,btnReg_Click()." + ex);
            }
        }
        private void btnUnReg_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FrmRegister_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled, and it closes the form; all other keys are ignored.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }
        }
    }
}
