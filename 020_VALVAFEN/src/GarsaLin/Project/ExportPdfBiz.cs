/*
 * Builds a project report as an encrypted PDF and opens it once written. ExportPdfFile picks the
 * base font and the shared static fonts by UI language, asks before overwriting an existing file,
 * and calls WritePDFDocment. That method writes the cover and project proposal pages, then the six
 * floor sections for each floor in list order. The static fonts and the HeaderAndFooterEvent
 * page-number template are shared state, so the page writers depend on ExportPdfFile setting them
 * first. Each writer logs and rethrows, so a failure surfaces at the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.Comm;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using System.Data;
using VALVAFEN.Forms;
using GarsaLin.Project;
using GarsaLin.Common;

namespace GarsaLin.Project
{
    public partial class ExportPdfBiz
    {
        private const int marginLeft = 50;
        private const int marginRight = 50;
        private const int marginTop = 50;
        private const int marginBottom = 50;
        private const string strWatermark = "";
        private const int m_ImgMaxWidth = 450;
        private const int m_ImgMaxHeight = 580;
        /// <summary>
        /// Base font handed to the header/footer page event: Times Roman with Cp1252 for
        /// non-Chinese output, the configured CJK font file otherwise.
        /// </summary>
        private static BaseFont _bfSun;
        /// <summary>
        /// These fonts are static and set again on every export, so a later export in another
        /// language replaces them for all writers.
        /// </summary>
        public static Font fontText;
        private static Font fontTextB;
        private static Font fontLink;
        private static Font fontT;
        private static Font fontCover;
        /// <summary>
        /// Returns silently if either argument is null; otherwise an existing file is overwritten
        /// only after the user answers Yes. The new PDF is opened with the program associated with
        /// .pdf.
        /// </summary>
        public static void ExportPdfFile(ProjectInfo project, List<Floor> floorlist, string FileName, string FilePath)
        {
            if (floorlist == null | project == null)
            {
                return;
            }
            // IsCN stays true only when the language setting is exactly "lang-zh"; any other value
            // takes the Arial/Times branch.
            IsCN = true;
            if (LocalSetting.SettingPar.Language != "lang-zh")
            {
                IsCN = false;
                _bfSun = BaseFont.CreateFont(BaseFont.TIMES_ROMAN, "Cp1252", BaseFont.EMBEDDED);
                fontText = HeaderAndFooterEvent.BaseFontAndSize(eFontType.Airal, 11, 0, BaseColor.Black);
                // fontTextB gets the same size and style as fontText, in both branches.
                fontTextB = HeaderAndFooterEvent.BaseFontAndSize(eFontType.Airal, 11, 0, BaseColor.Black);
                fontLink = HeaderAndFooterEvent.BaseFontAndSize(eFontType.Airal, 18, 0, BaseColor.Black);
                fontT = HeaderAndFooterEvent.BaseFontAndSize(eFontType.Airal, 15, 1, BaseColor.Black);
                fontCover = HeaderAndFooterEvent.BaseFontAndSize(eFontType.Airal, 17, 0, BaseColor.Black);
            }
            else
            {
                // Chinese text needs a CJK font file (the setting PdfFontFile) with Identity-H
                // encoding. This call sits outside the try, so a missing font file throws without
                // being logged here.
                string fontFile = Utiltity.Config.AppConfigGet("PdfFontFile", null);
                _bfSun = BaseFont.CreateFont(fontFile, "Identity-H", BaseFont.EMBEDDED);
                // Where the fonts folder holds no 黑体, the report's text takes that font file too.
                if (!FontFactory.IsRegistered("黑体"))
                    FontFactory.Register(fontFile, "黑体");
                fontText = HeaderAndFooterEvent.BaseFontAndSize(eFontType.黑体, 11, 0, BaseColor.Black);
                fontTextB = HeaderAndFooterEvent.BaseFontAndSize(eFontType.黑体, 11, 0, BaseColor.Black);
                fontLink = HeaderAndFooterEvent.BaseFontAndSize(eFontType.黑体, 18, 0, BaseColor.Black);
                fontT = HeaderAndFooterEvent.BaseFontAndSize(eFontType.黑体, 15, 1, BaseColor.Black);
                fontCover = HeaderAndFooterEvent.BaseFontAndSize(eFontType.黑体, 17, 0, BaseColor.Black);
            }

            try
            {
                // The name gets ".pdf" and is joined with a backslash, e.g. directory "dir" and
                // name "A" give "dir\A.pdf".
                string fullPath = FilePath + "\\" + FileName + ".pdf";
                if (File.Exists(fullPath))
                {
                    // ThreadManager.IsClose is called before the modal dialog is shown, and
                    // ThreadManager.OpenThread is called before writing starts.
                    ThreadManager.IsClose();
                    // The localized message is formatted with the file name; any answer but Yes
                    // ends the export and leaves the old file as it is.
                    if (DialogResult.Yes != System.Windows.Forms.MessageBox.Show(String.Format(Localization.GetShonMsg("40027"), FileName + ".pdf"), "", MessageBoxButtons.YesNo))
                        return;
                }
                ThreadManager.OpenThread();
                // WritePDFDocment either returns true or throws, so the file is opened whenever
                // writing finishes.
                if (WritePDFDocment(project, floorlist, fullPath))
                {
                    System.Diagnostics.Process.Start(fullPath);
                    // Blocks the calling thread for two seconds after the viewer is launched.
                    System.Threading.Thread.Sleep(2000);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("ExportPdf导出PDF项目方案书文件时出错,ExportPdfFile()." + ex.ToString());
                // A bare throw keeps the original stack trace after the error is logged.
                throw;
            }
        }

        /// <summary>
        /// Creates the file at fileName, replacing any file already there, and fills it page by
        /// page. With an empty floor list the PDF holds only the cover and project proposal pages.
        /// </summary>
        private static bool WritePDFDocment(ProjectInfo project, List<Floor> ltfloor, string fileName)
        {
            try
            {

                // Note page size with 50-point margins on every side.
                Document document = new Document(PageSize.Note, marginLeft, marginRight, marginTop, marginBottom);

                PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(fileName, FileMode.Create));
                ////////设置pdf文档属性///////////////////////
                writer.SetEncryption(
                    System.Text.Encoding.Default.GetBytes(strWatermark),
                    System.Text.Encoding.Default.GetBytes("OWNER_PASSWORD_PLACEHOLDER"),
                    PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY,
                    PdfWriter.STANDARD_ENCRYPTION_128);
                document.Open();
                //写入文件头，水印及底部
                writer.PageEvent = new HeaderAndFooterEvent(strWatermark, _bfSun);
                //创建页码模板
                HeaderAndFooterEvent.PAGE_NUMBER = true;
                // Static template for the page-number footer; it lives on HeaderAndFooterEvent, so
                // each export replaces the one from the previous run.
                HeaderAndFooterEvent.tpl = writer.DirectContent.CreateTemplate(100, 70);


                // The cover and project proposal pages come once, ahead of the per-floor sections.
                WriteCoverPage(document, project);
                WriteProjProposalPage(document, project, ltfloor);
                foreach (var floor in ltfloor)
                {
                    //并排控制箱刷新数据
                    PipingHelper.RefleshDataSource(floor);

                    //Section ID_Proposal 写入ID方案书
                    WriteProposalPage(document, project, floor);

                    //Section ID_Condition 写入设计条件书
                    WriteConditionPage(document, project, floor);

                    //Section ID_System 写入系统设计书
                    WriteSystemPage(document, project, floor);

                    //Section ID_Piping 写入配管说明书
                    WritePipingPage(document, project, floor);

                    //Section ID_SPEC 写入SPEC
                    WriteSPECPage(document, project, floor);

                    //Section ID_Diagram 写入Diagram
                    WriteDiagramPage(document, project, floor);
                }

                // With CloseStream true, Close also closes the FileStream opened above, releasing
                // the file before it is launched.
                writer.Flush();
                writer.CloseStream = true;
                document.Close();
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("ExportPdf导出PDF项目方案书文件时出错,WritePDFDocment()." + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Sets fixed document metadata strings; nothing in them depends on the project.
        /// </summary>
        static void WriteDocInfo(Document document)
        {
            document.AddTitle("ProjectReport");
            document.AddSubject("ProjectReport");
            document.AddKeywords("ProjectReport, PDF, GWV,GWVSelecter");
            document.AddCreator("SYS");
            document.AddAuthor("Report Author");
        }

        /// <summary>
        /// Writes a contents page: the file name without extension as a title under the cover
        /// image, then one centered link per section. Its fonts are always 黑体, whatever the
        /// language setting.
        /// </summary>
        static void WriteFirstPage(Document document, string fileName)
        {
            try
            {
                Font ff = HeaderAndFooterEvent.BaseFontAndSize(eFontType.黑体, 21, 1, BaseColor.Black);
                Font ff2 = HeaderAndFooterEvent.BaseFontAndSize(eFontType.黑体, 18, 0, BaseColor.Blue);


                //导出公司图片
                string imageCompanyPath = System.Windows.Forms.Application.StartupPath + "\\images\\ExportCoverCompany.png";
                //项目方案书名 formatPdf.pdf

                string oFileName = Path.GetFileNameWithoutExtension(fileName);

                Paragraph p = NewParagraph(oFileName, 1, ff);
                Paragraph p2 = NewParagraph(Localization.GetShonMsg("50007"), 1, ff);

                // A newline paragraph only adds vertical space between the blocks.
                document.Add(NewParagraph("\n", 1, ff));

                AddDocumentImage(document, imageCompanyPath, Element.ALIGN_CENTER);
                document.Add(p);
                document.Add(NewParagraph("\n", 1, ff));

                //Cover
                Paragraph p3 = NewParagraph("", 1, ff2);
                Anchor a = new Anchor("Cover", ff2);
                // A "#" reference is an internal link; it jumps only where a named anchor with the
                // same name exists, as WriteCoverPage sets for "Cover".
                a.Reference = "#" + "Cover";
                p3.Add(a);
                document.Add(p3);

                //Proposal
                Paragraph p4 = NewParagraph("", 1, ff2);
                Anchor a1 = new Anchor("Proposal", ff2);
                a1.Reference = "#" + "Proposal";
                p4.Add(a1);
                document.Add(p4);

                //Condition
                Paragraph p5 = NewParagraph("", 1, ff2);
                Anchor a2 = new Anchor("Condition", ff2);
                a2.Reference = "#" + "Condition";
                p5.Add(a2);
                document.Add(p5);

                //System
                Paragraph p6 = NewParagraph("", 1, ff2);
                Anchor a3 = new Anchor("System", ff2);
                a3.Reference = "#" + "System";
                p6.Add(a3);
                document.Add(p6);

                //Piping
                Paragraph p7 = NewParagraph("", 1, ff2);
                Anchor a4 = new Anchor("Piping", ff2);
                a4.Reference = "#" + "Piping";
                p7.Add(a4);
                document.Add(p7);

                //SPEC
                Paragraph p8 = NewParagraph("", 1, ff2);
                Anchor a5 = new Anchor("SPEC", ff2);
                a5.Reference = "#" + "SPEC";
                p8.Add(a5);
                document.Add(p8);

                //Diagram
                Paragraph p9 = NewParagraph("", 1, ff2);
                Anchor a6 = new Anchor("Diagram", ff2);
                a6.Reference = "#" + "Diagram";
                p9.Add(a6);
                document.Add(p9);
            }
            catch (Exception ex)
            {
                Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteFirstPage()." + ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// Starts a new page with the named "Cover" anchor as a link target, then the cover image
        /// and a two-column table of project details. Each row pairs a localized label with its
        /// value, or "-" when the value is null or empty.
        /// </summary>
        static void WriteCoverPage(Document document, ProjectInfo project)
        {
            try
            {
                document.NewPage();

                Anchor a = new Anchor("Cover", fontLink);
                a.Name = "Cover";
                document.Add(a);

                int iCol1 = 100;
                int iCol2 = 200;

                //导出公司图片
                string imageCompanyPath = System.Windows.Forms.Application.StartupPath + "\\images\\VRF.png";

                document.Add(NewParagraph("\n", 1, fontText));
                AddDocumentImage(document, imageCompanyPath, Element.ALIGN_CENTER);
                document.Add(NewParagraph("\n", 1, fontText));
                // Relative column widths 100 and 200, so the label column takes a third of the
                // table width and the value column two thirds.
                PdfPTable table1 = NewPdfPTable(2, new float[] { iCol1, iCol2 }, Element.ALIGN_CENTER);
                //（1）项目名称
                table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40000"), fontCover, Element.ALIGN_LEFT, 1, 0));
                if (string.IsNullOrEmpty(project.ProjectName))
                {
                    table1.AddCell(NewPdfPCell("-", fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                else
                {
                    table1.AddCell(NewPdfPCell(project.ProjectName, fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                //（2）标准工商住所名称
                table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40001"), fontCover, Element.ALIGN_LEFT, 1, 0));
                if (string.IsNullOrEmpty(project.OwnerAddr))
                {
                    table1.AddCell(NewPdfPCell("-", fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                else
                {
                    table1.AddCell(NewPdfPCell(project.OwnerAddr, fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                //（3）业主姓名
                table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40002"), fontCover, Element.ALIGN_LEFT, 1, 0));
                if (string.IsNullOrEmpty(project.ThePerson.Name))
                {
                    table1.AddCell(NewPdfPCell("-", fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                else
                {
                    table1.AddCell(NewPdfPCell(project.ThePerson.Name, fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                //（4）室编号
                table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40003"), fontCover, Element.ALIGN_LEFT, 1, 0));
                if (string.IsNullOrEmpty(project.OwnerRoomNum))
                {
                    table1.AddCell(NewPdfPCell("-", fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                else
                {
                    table1.AddCell(NewPdfPCell(project.OwnerRoomNum, fontCover, Element.ALIGN_LEFT, 1, 0));
                }

                //（5）工作日期
                table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40004"), fontCover, Element.ALIGN_LEFT, 1, 0));
                // DateCreate is a DateTime, so its short date string, in the current culture's
                // format, is never empty and the else branch is the one that runs.
                if (string.IsNullOrEmpty(project.DateCreate.ToShortDateString()))
                {
                    table1.AddCell(NewPdfPCell("-", fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                else
                {
                    table1.AddCell(NewPdfPCell(project.DateCreate.ToShortDateString(), fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                //（6）页数
                table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40005"), fontCover, Element.ALIGN_LEFT, 1, 0));
                // The page count row always shows "-".
                table1.AddCell(NewPdfPCell("-", fontCover, Element.ALIGN_LEFT, 1, 0));
                //（7）备注
                table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40006"), fontCover, Element.ALIGN_LEFT, 1, 0));
                if (string.IsNullOrEmpty(project.Remark))
                {
                    table1.AddCell(NewPdfPCell("-", fontCover, Element.ALIGN_LEFT, 1, 0));
                }
                else
                {
                    table1.AddCell(NewPdfPCell(project.Remark, fontCover, Element.ALIGN_LEFT, 1, 0));
                }

                //(8)規格変更ページ
                if (project.ProjectModificationType == 1)
                {
                    table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40023"), fontCover, Element.ALIGN_LEFT, 1, 0));
                    table1.AddCell(NewPdfPCell(Localization.GetShonMsg("40022"), fontText, Element.ALIGN_LEFT, 1, 0));
                }

                // The table goes onto the page only after all rows are added, so an exception in
                // any row leaves the cover page without its table.
                document.Add(table1);
            }
            catch (Exception ex)
            {
                Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteCoverPage()." + ex.ToString());
                throw;
            }
        }

    }
}
