/*
 * Lets the user replace three interface images kept beside the program: the login picture, the
 * application icon and the loading picture. Each group pairs a browse handler, which only fills a
 * path box, with an import handler that copies the chosen file over a fixed file name and reloads
 * the matching preview. The icon import first checks the file's leading bytes with CheckTextFile,
 * then rebuilds the desktop and program-folder shortcuts, whose methods use GetDesktopLink to find
 * and delete older shortcuts before writing new ones. The restart button relaunches the program
 * after confirmation.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.UIUtil;

namespace VALVAFEN.Forms
{
    public partial class FrmInterfaceSet : BaseForm
    {
        /// <summary>
        /// Shortcut file name, description and target executable shared by the three shortcut
        /// builders; CreateBaseLnk and CreateDesktopMenuLnk also match old shortcuts by exeName.
        /// </summary>
        private static string lnkName = "VRF Selector.lnk";
        private static string lnkDescription = "VRF Selector";
        private static string exeName = "VRFSelector.exe";

        public FrmInterfaceSet()
        {
            // The previews below read the files currently in the base directory; the import
            // handlers overwrite these same file names, so a later restart picks up the imported
            // images.
            this.InitializeComponent();
            ApplicationLogo.ImageLocation = AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico";
            picBox_Logon.ImageLocation = AppDomain.CurrentDomain.BaseDirectory + "Logon.png";
            pic_Loading.ImageLocation = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", "Welcome.png");
        }

        #region 界面设置
        /// <summary>
        /// 判断读取的文件的真实格式
        /// </summary>
        /// <param name="fileName">指定路径</param>
        /// <returns>文件格式</returns>
        public static FileExtension CheckTextFile(string fileName)
        {
            // The stream is opened read-only and closed in the finally block, so the caller's file
            // stays free to be copied right after this check.
            FileStream oFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader oBinaryReader = new BinaryReader(oFileStream);
            // The five bytes are turned into decimal text and joined with no separator, e.g. bytes
            // 12, 3, 45, 6, 7 give "1234567"; that string is then looked up in FileExtension.
            string sHex = String.Empty;
            string bit = String.Empty;
            try
            {
                // A file shorter than five bytes makes ReadByte throw, and the exception reaches
                // the caller rather than producing a result.
                bit = oBinaryReader.ReadByte().ToString();
                sHex += bit;

                bit = oBinaryReader.ReadByte().ToString();
                sHex += bit;

                bit = oBinaryReader.ReadByte().ToString();
                sHex += bit;

                bit = oBinaryReader.ReadByte().ToString();
                sHex += bit;

                bit = oBinaryReader.ReadByte().ToString();
                sHex += bit;

                FileExtension fileExtension;
                try
                {
                    // Enum.Parse accepts either a member name or a numeric string, so the joined
                    // digits are matched against the enum's values.
                    fileExtension = (FileExtension)Enum.Parse(typeof(FileExtension), sHex);
                }
                catch
                {
                    // Any text that cannot be parsed falls back to VALIDFILE instead of failing;
                    // btnImpotrt1_Click treats every result other than ICO as a rejection.
                    fileExtension = FileExtension.VALIDFILE;
                }
                return fileExtension;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (oFileStream != null)
                {
                    oFileStream.Close();
                    oBinaryReader.Close();
                }
            }
        }

        /// <summary>
        /// 获取当前桌面图标Lnk指向文件目录路径
        /// </summary>
        /// <param name="Path">桌面图标文件路径</param>
        /// <returns></returns>
        static string GetDesktopLink(string Path)
        {
            // Returns the working folder stored in an existing shortcut, or an empty string when
            // the path is null, missing, unreadable as a shortcut, or the shortcut has no working
            // folder; callers treat empty as "skip this file".
            try
            {
                if (Path != null && File.Exists(Path))
                {
                    // CreateShortcut on an existing path loads that shortcut's settings without
                    // changing the file until Save is called, which this method never does.
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut
                    shortcut = (IWshRuntimeLibrary.IWshShortcut)
                    shell.CreateShortcut(Path);
                    return shortcut.WorkingDirectory;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// 设置桌面图标链接
        /// </summary>
        private static void CreateDesktopLnk()
        {
            //创建快捷方式
            string lnkFileDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            //判断该目录下是否已存在相关桌面图标
            String[] existLnks = Directory.GetFiles(lnkFileDir, "*.lnk", SearchOption.AllDirectories);
            // Every desktop shortcut, including ones in subfolders, is opened to read its working
            // folder; the tree under that folder is then searched for an executable by name.
            if (existLnks.Length > 0)
            {
                foreach (string exislnk in existLnks)
                {
                    string filepath = GetDesktopLink(exislnk);
                    if (filepath != string.Empty)
                    {
                        // Errors while searching one shortcut's folder are swallowed so that an
                        // unreadable folder does not stop the remaining shortcuts from being
                        // checked.
                        try
                        {
                            // Scans the shortcut's start folder and all folders below it. A
                            // shortcut is deleted when GarsaLin.exe exists anywhere in that
                            // tree.
                            String[] filedirs = Directory.GetFiles(filepath, "*.exe", SearchOption.AllDirectories);
                            if (filedirs.Length > 0)
                            {
                                foreach (string filedir in filedirs)
                                {
                                    FileInfo StatusPath = new FileInfo(filedir);
                                    if (StatusPath != null)
                                    {
                                        if (StatusPath.Name.Equals("GarsaLin.exe"))
                                        {
                                            File.Delete(exislnk);
                                            // Once the shortcut is deleted there is nothing more
                                            // to check in its folder tree, so the search moves on
                                            // to the next shortcut.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            //应用图标
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            // Written after the cleanup so the new shortcut named lnkName is saved over any file
            // of that name on the desktop.
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(lnkFileDir + @"\" + lnkName);
            shortcut.TargetPath = AppDomain.CurrentDomain.BaseDirectory + @"\" + exeName;
            shortcut.Arguments = "";
            shortcut.Description = lnkDescription;
            shortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The ",0" suffix selects the first icon inside LogoFrom.ico, the file
            // btnImpotrt1_Click has just replaced.
            shortcut.IconLocation = AppDomain.CurrentDomain.BaseDirectory + "\\LogoFrom.ico,0";
            shortcut.Hotkey = "CTRL+SHIFT+Z";
            // A WindowStyle of 1 opens the program in a normal window rather than maximized or
            // minimized.
            shortcut.WindowStyle = 1;
            shortcut.Save();
        }

        /// <summary>
        /// 设置启动路径图标链接
        /// </summary>
        private static void CreateBaseLnk()
        {
            //判断该目录下是否已存在相关桌面图标
            String[] existLnks = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.lnk", SearchOption.AllDirectories);
            // Same cleanup as CreateDesktopLnk but inside the program folder and matching exeName;
            // a shortcut written here earlier has the program folder as its working folder, so it
            // is found, deleted and then rewritten below.
            if (existLnks.Length > 0)
            {
                foreach (string exislnk in existLnks)
                {
                    string filepath = GetDesktopLink(exislnk);
                    if (filepath != string.Empty)
                    {
                        try
                        {
                            String[] filedirs = Directory.GetFiles(filepath, "*.exe", SearchOption.AllDirectories);
                            if (filedirs.Length > 0)
                            {
                                foreach (string filedir in filedirs)
                                {
                                    FileInfo StatusPath = new FileInfo(filedir);
                                    if (StatusPath != null)
                                    {
                                        if (StatusPath.Name.Equals(exeName))
                                        {
                                            File.Delete(exislnk);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            //应用图标
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(AppDomain.CurrentDomain.BaseDirectory + @"\" + lnkName);
            shortcut.TargetPath = AppDomain.CurrentDomain.BaseDirectory + @"\" + exeName;
            shortcut.Arguments = "";
            shortcut.Description = lnkDescription;
            shortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            shortcut.IconLocation = AppDomain.CurrentDomain.BaseDirectory + "\\LogoFrom.ico,0";
            shortcut.Hotkey = "CTRL+SHIFT+Z";
            shortcut.WindowStyle = 1;
            shortcut.Save();
        }

        /// <summary>
        /// 设置开始菜单图标链接
        /// </summary>
        private static void CreateDesktopMenuLnk()
        {
            string lnkFileDir = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
            string path = string.Empty;
            //判断该目录下是否已存在相关桌面图标
            String[] existLnks = Directory.GetFiles(lnkFileDir, "*", SearchOption.AllDirectories);
            foreach (string exislnk in existLnks)
            {
                string filepath = GetDesktopLink(exislnk);
                if (filepath != string.Empty)
                {
                    try
                    {
                        String[] filedirs = Directory.GetFiles(filepath, "*.exe", SearchOption.AllDirectories);
                        foreach (string filedir in filedirs)
                        {
                            FileInfo StatusPath = new FileInfo(filedir);
                            if (StatusPath != null)
                            {
                                if (StatusPath.Name.Equals(exeName))
                                {
                                    DirectoryInfo dir = new DirectoryInfo(exislnk);
                                    // Remembers the folder that held the matched shortcut so the
                                    // replacement is written into that same Start menu subfolder;
                                    // if no shortcut matches, path stays empty when the new name
                                    // is built.
                                    path = dir.Parent.FullName;
                                    File.Delete(exislnk);
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            //应用图标
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(path + @"\" + lnkName);
            shortcut.TargetPath = AppDomain.CurrentDomain.BaseDirectory + exeName;
            shortcut.Arguments = "";
            shortcut.Description = lnkDescription;
            shortcut.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            shortcut.IconLocation = AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico,0";
            shortcut.WindowStyle = 1;
            shortcut.Save();
        }

        private void btn_ReStart_Click(object sender, EventArgs e)
        {
            // Application.Restart closes this instance and starts a new one only when the user
            // answers Yes to the localized prompt; any other answer leaves the program running.
            if (DialogResult.Yes == MessageBox.Show(Localization.GetShonMsg("27000"), Localization.GetShonMsg("27001"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                Application.Restart();
            }
        }

        /// <summary>
        /// 登陆界面浏览图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnView_Click(object sender, EventArgs e)
        {
            OpenFileDialog dig = new OpenFileDialog();
            // Several files may be picked, but only FileName, the first selection, is copied into
            // the path box.
            dig.Multiselect = true;
            dig.Title = Localization.GetShonMsg("27004");
            dig.Filter = Localization.GetShonMsg("27005") + "(*.png,*.jpg)|*.png;*.jpg";
            if (dig.ShowDialog() == DialogResult.OK)
            {
                txt_path.Text = dig.FileName;
            }
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImpotrt_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only path is rejected before any file access; other bad paths
            // surface as exceptions shown by the catch below.
            if (txt_path.Text.Trim() == "")
            {
                MessageBox.Show(Localization.GetShonMsg("27003"));
                return;
            }
            else
            {
                try
                {
                    FileInfo defaultPicBox = new FileInfo(txt_path.Text);
                    // The chosen file is copied byte for byte with overwrite on, so a JPG is
                    // stored under the PNG name without conversion.
                    defaultPicBox.CopyTo(Utiltity.GetStartPath + "Logon.png", true);
                    // Setting ImageLocation again makes the preview load the freshly copied file.
                    picBox_Logon.ImageLocation = Utiltity.GetStartPath + "Logon.png";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnView1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dig = new OpenFileDialog();
            dig.Multiselect = true;
            dig.Title = Localization.GetShonMsg("27004");
            dig.Filter = Localization.GetShonMsg("27005") + "(*.ico)|*.ico";
            if (dig.ShowDialog() == DialogResult.OK)
            {
                txt_path1.Text = dig.FileName;
            }
        }

        private void btnImpotrt1_Click(object sender, EventArgs e)
        {
            // Only an exactly empty box is rejected here; whitespace or a missing file fails in
            // FileInfo or CheckTextFile and is reported by the catch.
            if (txt_path1.Text == "")
            {
                MessageBox.Show(Localization.GetShonMsg("27003"));
                return;
            }
            else
            {
                try
                {

                    FileInfo iconPath = new FileInfo(txt_path1.Text);
                    // The format comes from the file's leading bytes, not its extension, so a
                    // renamed non-icon file ends up in the else branch.
                    FileExtension s = CheckTextFile(txt_path1.Text);
                    if (s.ToString().Equals("ICO"))
                    {
                        //拷贝图标
                        iconPath.CopyTo(Utiltity.GetStartPath + "LogoFrom.ico", true);
                        // The same icon is saved under two names; LogoFrom.ico is the one the
                        // preview and both shortcuts point at.
                        iconPath.CopyTo(Utiltity.GetStartPath + "LOGO.ico", true);
                        ApplicationLogo.ImageLocation = Utiltity.GetStartPath + "LogoFrom.ico";
                        //创建桌面ICO链接
                        CreateDesktopLnk();
                        //创建自启动ICO链接
                        CreateBaseLnk();
                    }
                    else
                    {
                        // A rejected file is neither copied nor used for shortcuts, so the
                        // existing icons and shortcuts stay as they were.
                        MessageBox.Show(Localization.GetShonMsg("27002"), Localization.GetShonMsg("27001"));
                        return;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnView2_Click(object sender, EventArgs e)
        {
            OpenFileDialog dig = new OpenFileDialog();
            dig.Multiselect = true;
            dig.Title = Localization.GetShonMsg("27004");
            dig.Filter = Localization.GetShonMsg("27005") + "(*.png)|*.png";
            if (dig.ShowDialog() == DialogResult.OK)
            {
                txt_path2.Text = dig.FileName;
            }
        }

        private void btnImpotrt2_Click(object sender, EventArgs e)
        {
            if (txt_path2.Text.Trim() == "")
            {
                MessageBox.Show(Localization.GetShonMsg("27003"));
                return;
            }
            else
            {
                try
                {
                    FileInfo defaultPicBox = new FileInfo(txt_path2.Text);
                    // CopyTo needs the images folder to exist; if it is missing, the exception
                    // message is shown and the preview keeps its old picture.
                    defaultPicBox.CopyTo(Utiltity.GetStartPath + "\\images\\Welcome.png", true);
                    pic_Loading.ImageLocation = System.IO.Path.Combine(Utiltity.GetStartPath, "images", "Welcome.png");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        #endregion
    }
}
