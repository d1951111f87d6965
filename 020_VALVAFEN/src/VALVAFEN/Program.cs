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
            // 注册要本地化的窗体（配置langform）并加载语言
            Facade.LoadFacade.LoadLangFrm();
            FrmLogon frmLogon = new FrmLogon();
            if (frmLogon.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new FrmMain());
            }
        }
    }
}
