/*
 * Starts the desktop program: sets up rendering, registers localized forms, shows the logon
 * dialog, and runs the main window only after a successful logon.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Forms;

namespace VALVAFEN
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：先登录，登录成功后打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 界面线程不装WinForms同步上下文：Mono的WCF客户端把界面线程上服务调用的应答投递到该上下文，
            // 而界面线程正等着这个应答（上传、下载样板间等会卡住）；程序自身不向它投递任何东西
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // 注册要本地化的窗体（配置langform）并加载语言
            Facade.LoadFacade.LoadLangFrm();
            FrmLogon frmLogon = new FrmLogon();
            // Any result other than OK skips FrmMain, so Main returns and the process ends.
            if (frmLogon.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new FrmMain());
            }
        }
    }
}
