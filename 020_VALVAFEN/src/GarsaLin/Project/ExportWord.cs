/*
 * Builds a project proposal as a Word document with NPOI's XWPF model and writes it to disk.
 * ExportWordFile checks its inputs, sets the static IsCN flag from the language setting and asks
 * before overwriting an existing file. It then calls WriteWordDocment and opens the result with
 * the system's associated program. WriteWordDocment sets the page size, writes the cover page and
 * the project summary once, then for each floor refreshes its piping data and appends six floor
 * pages in a fixed order. WriteCoverPage lays out spacing, a centered logo and a label/value
 * table. Each method logs its exception and rethrows it, so the caller still receives the original
 * error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;
using VALVAFEN;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using GarsaLin.Common;
using NPOI.XWPF.UserModel;
using NPOI.SS.UserModel;

namespace GarsaLin.Project
{
    /// <summary>
    /// 点击导出项目方案书按钮,导出word方案书类
    /// </summary>
    public partial class ExportWord
    {
        #region 导出常量声明
        /// <summary>
        /// 图片在方案书中显示的最大宽度
        /// </summary>
        const int m_ImgMaxWidth = 500;
        /// <summary>
        /// 图片在方案书中的最大高度
        /// </summary>
        const int m_ImgMaxHeight = 850;

        /// <summary>
        /// 导出方案书里正文的字体大小
        /// </summary>
        const int iFontSizeNormal = 20;
        /// <summary>
        /// 方案书封面、二级标题"图纸"的字体大小
        /// </summary>
        const int iFontSizeCover = 32;
        /// <summary>
        /// 方案书里三级标题的字体大小
        /// </summary>
        const int iFontSizeTitle = 32;
        /// <summary>
        /// 方案书里三级标题下的文字的字体大小
        /// </summary>
        const int iFontSizeT = 24;
        #endregion
        #region 判断类
        /// <summary>
        /// 当前语言是否为中文
        /// </summary>

        private static bool IsCN;

        #endregion
        #region 导出word方案书函数模块
        /// <summary>
        /// 导出word项目方案书函数
        /// </summary>
        /// <param name="project">项目类</param>
        /// <param name="listfloor">VALVAFEN.Floor类列表</param>
        /// <param name="FilePath">文件路径</param>
        /// <param name="FileName">文件名</param>
        public static void ExportWordFile(ProjectInfo project, List<Floor> listfloor, string FileName, string FilePath)
        {
            try
            {
                
                // A null floor list or project ends the export quietly, with no message and no
                // file. An empty list still produces a document holding only the cover and summary
                // pages, because the floor loop runs zero times.
                if (listfloor == null ||
                    project == null)
                {
                    return;
                }
                // IsCN is true only when the language setting is exactly "lang-zh"; any other
                // value, including null, makes it false. Being static, it is shared by every call
                // and is overwritten at the start of each export.
                IsCN = true;
                if (LocalSetting.SettingPar.Language != "lang-zh")
                {
                    IsCN = false;
                }

                try
                {
                    // The path is joined by plain concatenation, so FilePath "dir" and FileName
                    // "plan" give "dir\plan.doc". A FilePath that already ends in a backslash
                    // yields a doubled separator.
                    string fileName = FilePath + @"\" + FileName + ".doc";
                    //判断项目方案书文件是否已存在
                    if (File.Exists(fileName))
                    {
                        ThreadManager.IsClose();
                        //如果已存在则:是否重新生成吗?是:删除覆盖;否则直接取消导出功能
                        if (DialogResult.Yes != MessageBox.Show(string.Format(Localization.GetShonMsg("40027"), FileName + ".doc"), "", MessageBoxButtons.YesNo))
                        {
                            // Answering No leaves the existing file untouched and skips document
                            // generation entirely. Answering Yes deletes nothing here; the old
                            // file is only truncated later by File.Create.
                            return;
                        }
                    }
                    // This call is reached both when no file existed and after the user confirms
                    // the overwrite, and it always comes before any document content is built.
                    ThreadManager.OpenThread();
                    //如果生成项目方案书成功则调用系统自身的程序打开项目方案书文件
                    if (WriteWordDocment(project, listfloor, fileName))
                    {
                            //调用系统进程打开导出的项目方案书文件
                            Process.Start(fileName);
                    }
                }
                catch (Exception ex)
                {
                    // The bare throw keeps the original stack trace, and the outer catch logs the
                    // same exception a second time under a different method tag.
                    Logger.Write("ExportWord导出Word项目方案书文件时出错,ExportPdfFile()." + ex.ToString());
                    throw;
                }                
            }
            catch (Exception ex)
            {
                Logger.Write("ExportWord导出Word项目方案书文件时出错,ExportWordFile()." + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 写入word文件
        /// </summary>
        /// <param name="project">项目类</param>
        /// <param name="ltfloor">VALVAFEN.Floor类列表</param>
        /// <param name="fileName">文件文件名</param>
        /// <returns>返回bool属性,用于判断是否文件创建成功</returns>
        static bool WriteWordDocment(VALVAFEN.Project.ProjectInfo project, List<VALVAFEN.Room.Floor> ltfloor,
            string fileName)
        {
            // Content is appended in call order, so the cover comes first, then the summary, then
            // each floor's six pages in list order. RefleshDataSource runs for a floor just before
            // that floor's pages are written.
            try
            {
                //创建一个文件
                NPOI.XWPF.UserModel.XWPFDocument m_Docx = new XWPFDocument();
                //创建WORD文件的各个部分
                NPOI.OpenXmlFormats.Wordprocessing.CT_SectPr m_SectPr = new NPOI.OpenXmlFormats.Wordprocessing.CT_SectPr();

                // Page sizes are in twentieths of a point: 11906 × 16838 is 8.27 × 11.69 inches,
                // which is A4 portrait (210 × 297 mm).
                m_SectPr.pgSz.w = 11906;
                m_SectPr.pgSz.h = 16838;
                // Assigning a new CT_SectPr to the body replaces the default section properties,
                // so this page size applies to the document that is written out.
                m_Docx.Document.body.sectPr = m_SectPr;

                //1、写入封面页
                WriteCoverPage(m_Docx, project);

                //2、写入工程方案汇总 
                // 输出项目方案书项目方案页
                
                WriteProjProposalPage(m_Docx, project,ltfloor);

                //3、写入应用详情汇总
                foreach (Floor floor in ltfloor)
                {
                    // 更新数据
                    PipingHelper.RefleshDataSource(floor);
                    // 输出项目方案书方案页
                    WriteProposalPage(m_Docx, project, floor);

                    // 输出项目方案书室内温度设置页
                    WriteConditionPage(m_Docx, project, floor);

                    // 输出项目方案书系统略图页
                    WriteSystemPage(m_Docx, project, floor);

                    // 输出项目方案书配管页
                    WritePipingPage(m_Docx, project, floor);

                    // 输出项目方案书SPEC页
                    WriteSPECPage(m_Docx, project, floor);

                    // 输出项目方案书简图页
                    WriteDiagramPage(m_Docx, project, floor);

                }

                // The whole document is held in memory until this point, so an exception while
                // building pages leaves any existing file on disk unchanged. File.Create truncates
                // an existing file, which means a failure inside Write can leave it partly
                // written.
                using (FileStream stream = File.Create(fileName))
                {
                    m_Docx.Write(stream);
                }

                // The method either returns true or throws. No path returns false, so the caller's
                // Process.Start runs whenever writing completes.
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("ExportWord导出PDF项目方案书文件时出错,WriteWordDocment()." + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 写入封面页
        /// </summary>
        /// <param name="m_Docx">文档类(document)</param>
        /// <param name="project">项目类</param>
        static void WriteCoverPage(NPOI.XWPF.UserModel.XWPFDocument m_Docx, VALVAFEN.Project.ProjectInfo project)
        {
            // The cover is built from a "Cover" paragraph at cover size, six empty normal-size
            // paragraphs as spacing, and the logo from images\VRF.png under the startup directory,
            // centered. Two more empty paragraphs follow, then the information table.
            try
            {
                //封面图片路径
                string strLogo = System.Windows.Forms.Application.StartupPath + "\\images\\VRF.png";

                // 将小标题字号调整为二级标题的格式
                NewXWPFParagraph(m_Docx, "Cover", iFontSizeCover, false, "");

                //换行7次
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");

                //在这里将调用复用添加图片的函数AddDocumentImage()
                //ST_Jc.center是指位置居中
                AddDocumentImage(m_Docx, strLogo, NPOI.OpenXmlFormats.Wordprocessing.ST_Jc.center);

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal, false, "");

                //写入项目名称
                //表格模式构建项目基本信息
                NPOI.XWPF.UserModel.XWPFTable m_Table = NewXWPFTable(m_Docx, 2, new int[] { 3000, 5000 }, NPOI.OpenXmlFormats.Wordprocessing.ST_Jc.center);
                //设置项目名称
                //由两部分组成:字段+对应的文本
                SetTableCellText(m_Table, 0, 0, Localization.GetShonMsg("40000"),
                    iFontSizeCover, false, AlignType.Left, "");
                // Each table row pairs a localized label in column 0 with a value in column 1, and
                // a null or empty value is shown as "-". Rows 0 to 6 are always written. Row 7 is
                // added only when ProjectModificationType equals ModificationProjectType.Yes, and
                // its value cell uses the smaller iFontSizeT.
                if (string.IsNullOrEmpty(project.ProjectName))
                {
                    SetTableCellText(m_Table, 0, 1, "-",
                    iFontSizeCover, false, AlignType.Left, "");
                }
                else
                {
                    SetTableCellText(m_Table, 0, 1, project.ProjectName,
                        iFontSizeCover, false, AlignType.Left, "");
                }

                //写入客户名称(项目地址)
                SetTableCellText(m_Table, 1, 0, Localization.GetShonMsg("40001"),
                    iFontSizeCover, false, AlignType.Left, "");
                if (string.IsNullOrEmpty(project.OwnerAddr))
                {
                    SetTableCellText(m_Table, 1, 1, "-",
                    iFontSizeCover, false, AlignType.Left, "");
                }
                else
                {
                    SetTableCellText(m_Table, 1, 1, project.OwnerAddr,
                        iFontSizeCover, false, AlignType.Left, "");
                }

                //写入负责人姓名
                SetTableCellText(m_Table, 2, 0, Localization.GetShonMsg("40002"),
                    iFontSizeCover, false, AlignType.Left, "");
                // ThePerson is dereferenced without a check, so a null ThePerson throws
                // NullReferenceException here. That exception is logged by the catch below and
                // rethrown.
                if (string.IsNullOrEmpty(project.ThePerson.Name))
                {
                    SetTableCellText(m_Table, 2, 1, "-",
                    iFontSizeCover, false, AlignType.Left, "");
                }
                else
                {
                    SetTableCellText(m_Table, 2, 1, project.ThePerson.Name,
                        iFontSizeCover, false, AlignType.Left, "");
                }

                //写入联系方式
                SetTableCellText(m_Table, 3, 0, Localization.GetShonMsg("40003"),
                    iFontSizeCover, false, AlignType.Left, "");
                if (string.IsNullOrEmpty(project.OwnerRoomNum))
                {
                    SetTableCellText(m_Table, 3, 1, "-",
                    iFontSizeCover, false, AlignType.Left, "");
                }
                else
                {
                    SetTableCellText(m_Table, 3, 1, project.OwnerRoomNum,
                        iFontSizeCover, false, AlignType.Left, "");
                }

                //写入日期
                SetTableCellText(m_Table, 4, 0, Localization.GetShonMsg("40004"),
                    iFontSizeCover, false, AlignType.Left, "");
                // The date is formatted with the current culture's short date pattern, so the
                // exported text depends on the machine's regional settings.
                if (string.IsNullOrEmpty(project.DateCreate.ToShortDateString()))
                {
                    SetTableCellText(m_Table, 4, 1, "-",
                    iFontSizeCover, false, AlignType.Left, "");
                }
                else
                {
                    SetTableCellText(m_Table, 4, 1, project.DateCreate.ToShortDateString(),
                        iFontSizeCover, false, AlignType.Left, "");
                }

                //写入制作者
                SetTableCellText(m_Table, 5, 0, Localization.GetShonMsg("40005"),
                    iFontSizeCover, false, AlignType.Left, "");
                // Row 5 has no source field and always shows "-" as its value.
                SetTableCellText(m_Table, 5, 1, "-",
                    iFontSizeCover, false, AlignType.Left, "");

                //写入备注
                SetTableCellText(m_Table, 6, 0, Localization.GetShonMsg("40006"),
                    iFontSizeCover, false, AlignType.Left, "");
                if (string.IsNullOrEmpty(project.Remark))
                {
                    SetTableCellText(m_Table, 6, 1, "-",
                    iFontSizeCover, false, AlignType.Left, "");
                }
                else
                {
                    SetTableCellText(m_Table, 6, 1, project.Remark,
                        iFontSizeCover, false, AlignType.Left, "");
                }

                //如果是改造项目,那么封面还需要添加额外信息
                if (project.ProjectModificationType == (int)ModificationProjectType.Yes)
                {
                    //添加改造项目的字段
                    SetTableCellText(m_Table, 7, 0, Localization.GetShonMsg("40023"),
                        iFontSizeCover, false, AlignType.Left, "");
                    //添加相应的文本
                    SetTableCellText(m_Table, 7, 1, Localization.GetShonMsg("40022"),
                        iFontSizeT, false, AlignType.Left, "");
                }
            }
            catch (Exception ex)
            {
                // A failure here propagates through WriteWordDocment and both catches in
                // ExportWordFile, so one cover error produces up to four log entries before it
                // reaches the caller.
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteCoverPage()." + ex.ToString());
                throw;
            }
        }




        #endregion


    }

}
