/*
 * Lists recently used files newest-first and, on confirmation, maps the chosen display name back
 * to its stored path. The caller reads that path through getFilePath after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    public partial class FrmOpenLast : MyForm
    {
        List<ReserveInfo.UsedFile> LastUsedFiles = new List<ReserveInfo.UsedFile>();
        string curPath = string.Empty;
        public FrmOpenLast(List<ReserveInfo.UsedFile> UsedFiles)
        {
            InitializeComponent();
            LastUsedFiles = UsedFiles;
            // List.Reverse works in place, so the caller's list is reordered too; its last entry
            // is shown first.
            LastUsedFiles.Reverse();
            foreach (var file in LastUsedFiles)
            {
                // Entries missing a name or a path are never listed, so they cannot be chosen.
                if (file.Name != null && file.Path != null) {
                    this.lbFiles.Items.Add(file.Name);
                }
            }
        }
        private void kbOK_Click(object sender, EventArgs e)
        {
            try {
                string curName = (string)this.lbFiles.SelectedItem;
                // With nothing selected the dialog closes as Cancel and curPath stays empty.
                if (curName == null) { this.DialogResult = DialogResult.Cancel; return; }
                foreach (var f in LastUsedFiles)
                {
                    // Lookup is by name, so with duplicate names the first one in the reversed
                    // order wins.
                    if (f.Name == curName)
                    {
                        this.curPath = f.Path;
                        break;
                    }
                }
            }
            catch (Exception ex) {
                Common.Logger.Write("FrmOpenLast,打开最近使用的工程界面确定时出现问题,kbOK_Click()." + ex);
            }
            this.DialogResult = DialogResult.OK;
        }
        private void kbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        public string getFilePath() {
            return this.curPath;
        }
    }
}
