/*
 * Registration dialog: the OK button runs setUser, which checks the name and password boxes and
 * copies them into myUser, and only on success passes them to the service facade's
 * InsertIntoUserTable and closes the dialog with OK. Cancel closes with Cancel. Validation
 * failures and exceptions show a localized message and leave the dialog open.
 */
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.UIUtil;
using DranoRen.ServiceEntity;
using System;
using System.Windows.Forms;

namespace VALVAFEN.Forms
{
    public partial class FrmUserReg : MyForm
    {
        /// <summary>
        /// Holds the values that setUser copies from the text boxes; kbOK_Click then reads UserName
        /// and Password from it.
        /// </summary>
        private DranoRen.ServiceEntity.MyUser myUser;
        public FrmUserReg()
        {
            InitializeComponent(); myUser = new DranoRen.ServiceEntity.MyUser();
        }
        /// <summary>
        /// 用户 用户注册OK按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {

                // A false result means setUser has already shown a message, so nothing is sent and
                // the dialog stays open.
                if (setUser())
                {
                    DranoRen.ServiceFacade.ServiceBase.Face.InsertIntoUserTable(myUser.UserName, myUser.Password);
                    // Set only after the insert call returns; if that call throws, DialogResult is
                    // unchanged and the form stays open.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException x)
            {
                // The endpoint-not-found case is caught before the general Exception so it gets
                // its own message; both cases log the full exception text.
                MessageBox.Show(Localization.GetShonMsg("10000"));
                Logger.Write("用户注册过程出现问题,kbOK_Click()." + x.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("10001"));
                Logger.Write("用户注册过程出现问题,kbOK_Click()." + ex.ToString());
            }
        }
        /// <summary>
        /// 用户注册取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// 设置用户帐号和密码
        /// </summary>
        /// <returns></returns>
        private bool setUser()
        {
            try
            {
                // The name is checked before the password, so a blank name reports its message
                // even when the password is also blank; whitespace-only text counts as blank.
                if (!string.IsNullOrWhiteSpace(this.UNamektbox.Text))
                {
                    // UserName is assigned before the password check, so a failed password check
                    // still leaves the new name in myUser.
                    this.myUser.UserName = this.UNamektbox.Text;
                    if (!string.IsNullOrWhiteSpace(this.UPwdktbox.Text))
                    {
                        this.myUser.Password = this.UPwdktbox.Text;
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(Localization.GetShonMsg("10002"), Localization.GetShonMsg("2000"));
                        return false;
                    }

                }
                else
                {
                    MessageBox.Show(Localization.GetShonMsg("10003"), Localization.GetShonMsg("2000"));
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Localization.GetShonMsg("10004"));
                Logger.Write("用户注册界面过程出现问题,setUser()." + ex.ToString());
                return false;
            }

        }

        private void UNamektbox_Leave(object sender, EventArgs e)
        {

        }
    }
}
