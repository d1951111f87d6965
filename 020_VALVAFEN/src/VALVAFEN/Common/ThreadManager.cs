using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using GarsaLin;
using VALVAFEN.Forms;
using GarsaLin.Forms;

using VALVAFEN.Common;


namespace VALVAFEN.Common
{
    /// <summary>
    /// Static holder for one shared wait dialog: OpenThread shows it and IsClose ends it, with one
    /// dialog at a time for the whole process.
    /// </summary>
    public class ThreadManager
    {
        private static FrmWait frmLoading = null;
        private static object locker = new object();

        /// <summary>
        /// 打开显示等待
        /// </summary>
        public static void OpenThread()
        {
            // A closed dialog is disposed and can't be shown again, so a fresh one is created
            // before reuse.
            if (frmLoading == null || frmLoading.IsDisposed)
            {
                frmLoading = new FrmWait();
            }
            // ShowDialog blocks, so it runs on a pool task to keep the calling thread free for the
            // long calculation.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // ShowDialog throws on an already visible form, so a visible instance is
                    // hidden first on its owning thread.
                    if (frmLoading.Visible)
                    {
                        if (frmLoading.InvokeRequired)
                        {
                            frmLoading.Invoke(new Action(() =>
                            {
                                frmLoading.Visible = false;
                            }));
                        }
                    }
                    // Any exception here is swallowed, so a failed show leaves no dialog and no
                    // error.
                    frmLoading.ShowDialog();
                }
                catch { }
            });
        }

        /// <summary>
        /// 主窗体计算完后，关闭窗体
        /// </summary>
        public static void IsClose()
        {
            // May be called from any thread; Invoke marshals the close onto the dialog's thread.
            try
            {
                // Not shown yet, or closed already, the dialog has no window, and Mono still
                // counts the thread that showed it before, so Invoke would wait for ever. It is
                // disposed instead: a pending ShowDialog then fails quietly, and the next wait
                // makes a new one. A dialog that is closing (a second call) is left to close.
                if (frmLoading != null && !frmLoading.IsDisposed && !frmLoading.IsHandleCreated)
                {
                    frmLoading.Dispose();
                }
                if (frmLoading != null && !frmLoading.IsDisposed && frmLoading.Visible)
                {
                    if (frmLoading.InvokeRequired)
                    {
                        frmLoading.Invoke(new Action(() =>
                        {
                            // Setting DialogResult ends the modal loop started by ShowDialog.
                            frmLoading.DialogResult = DialogResult.OK;
                            frmLoading.Close();
                        }));
                    }
                    else
                    {
                        frmLoading.DialogResult = DialogResult.OK;
                        frmLoading.Close();
                    }
                }
            }
            catch
            {
                //线程退出前，强制退出时,出错
            }
        }
    }
}
