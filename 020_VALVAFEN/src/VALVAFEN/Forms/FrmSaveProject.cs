/*
 * Edits the project auto-save settings (an enable flag, a target folder and an interval) held in
 * the shared GarsaLin.Common.AutoSaveSetting. The constructor fills the controls from those
 * settings, writing defaults back when the path or time is empty; the OK handler validates the
 * input, updates the shared settings and saves them to xml\SaveProject.xml under the application
 * directory.
 */
using System;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.UIUtil;
using VALVAFEN.Comm;
using System.Xml.Linq;

namespace VALVAFEN.Forms
{
    public partial class FrmSaveProject : MyForm
    {
        private ProjectInfo currProject = null;
        public FrmSaveProject(ProjectInfo proj)
        {
            try
            {
                InitializeComponent();

                currProject = proj;

                isSaveCB.Checked = GarsaLin.Common.AutoSaveSetting.isSave;

                // An empty path becomes the application base directory followed by "temp" and an
                // empty time becomes "30"; both defaults go into the shared settings at once, even
                // if the dialog is later cancelled.
                if (string.IsNullOrEmpty(GarsaLin.Common.AutoSaveSetting.Path))
                {
                    GarsaLin.Common.AutoSaveSetting.Path = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "temp");
                }
                txtFilePath.Text = GarsaLin.Common.AutoSaveSetting.Path;

                if (string.IsNullOrEmpty(GarsaLin.Common.AutoSaveSetting.Time))
                {
                    GarsaLin.Common.AutoSaveSetting.Time = "30";
                }
                txtTime.Text = GarsaLin.Common.AutoSaveSetting.Time;
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the form still opens with whatever fields were
                // filled before the error.
                Common.Logger.Write("FrmSaveProject,初始化定时保存工程界面时出现问题,FrmSaveProject()." + ex.ToString());
            }
        }

        #region control events

        /// <summary>
        /// 控件事件_确定按键
        /// </summary>
        private void kbOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Each failed check shows a Dialog text looked up by code and returns before
                // DialogResult is set, so the dialog stays open for correction.
                if (string.IsNullOrEmpty(txtFilePath.Text))
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("40026"));
                    return;
                }

                // The path must both pass PathMg.RegexCheckPath and name an existing directory.
                if (!PathMg.RegexCheckPath(txtFilePath.Text) || !System.IO.Directory.Exists(txtFilePath.Text))
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("40028"));
                    return;
                }

                double x = Utiltity.ConvertDouble(txtTime.Text);
                if (x == 0)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("18001"));
                    return;
                }

                // The value from the two-argument ConvertDouble must be positive; that same value
                // is what gets stored as Time.
                if (Utiltity.ConvertDouble(Utiltity.ConvertDouble(txtTime.Text), 1) <= 0)
                {
                    MessageBox.Show(VALVAFEN.Comm.Localization.GetShonMsg("23045"));
                    return;
                }

                // Shared settings are updated before the file write, so if the XML update throws
                // they keep the new values while the file keeps the old ones.
                GarsaLin.Common.AutoSaveSetting.isSave = isSaveCB.Checked;
                GarsaLin.Common.AutoSaveSetting.Path = txtFilePath.Text;
                GarsaLin.Common.AutoSaveSetting.Time = Utiltity.ConvertDouble(Utiltity.ConvertDouble(txtTime.Text), 1).ToString();

                string strFilePath = string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, "xml\\SaveProject.xml");

                // The file must already exist with root/isSave, root/Path and root/Time elements;
                // otherwise the exception is logged.
                XDocument xDoc = XDocument.Load(strFilePath);
                XElement proElement = xDoc.Element("root");
                proElement.Element("isSave").SetValue(Convert.ToBoolean(GarsaLin.Common.AutoSaveSetting.isSave).ToString());
                proElement.Element("Path").SetValue(GarsaLin.Common.AutoSaveSetting.Path.ToString());
                proElement.Element("Time").SetValue(GarsaLin.Common.AutoSaveSetting.Time.ToString());
                xDoc.Save(strFilePath);
            }
            catch (Exception ex)
            {
                Common.Logger.Write("FrmSaveProject,设置定时保存工程时出现问题,kbOK_Click()." + ex.ToString());
            }
            // Reached after success and after a logged exception alike, so the dialog closes with
            // OK in both cases.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 控件事件_取消按键
        /// </summary>
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowerDialog = new FolderBrowserDialog();

            if (folderBrowerDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The path box is replaced only when the user confirms a folder.
                txtFilePath.Text = folderBrowerDialog.SelectedPath;
            }
        }

        #endregion control events


    }
}
