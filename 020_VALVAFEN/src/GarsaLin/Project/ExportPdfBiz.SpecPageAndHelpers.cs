/*
 * Builds the per-floor pages of a PDF report with iTextSharp. WriteSPECPage adds a named anchor
 * and then four fixed-width tables with localized headers: refrigerant and its charge, the
 * selected outdoor unit, that unit's component models, and every selected indoor unit.
 * WriteDiagramPage starts a new page with its own anchor and places the floor's system image if
 * the file exists. AddDocumentImage scales images to fit. NewPdfPTable, NewPdfPCell and
 * NewParagraph give every table, cell and paragraph the same layout and the class's shared static
 * fonts. Both page writers log any exception and rethrow it.
 */
using System.IO;
using System.Linq;
using VALVAFEN.Common;
using VALVAFEN.ModelView;
using iTextSharp.text;
using iTextSharp.text.pdf;
using VALVAFEN.Comm;
using System;
using GarsaLin.Common;

namespace GarsaLin.Project
{
    public partial class ExportPdfBiz
    {
        #region 报告单样式
        static bool IsCN = true;

        /// <summary>
        /// Only the first entry of floor.ViewODUSList is read, so the floor must have at least one
        /// outdoor unit view with a selected model. The floor's frequency and heat-pump values are
        /// turned into doubles here because the component lookup further down takes both as keys.
        /// </summary>
        static void WriteSPECPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            var floorFreq = VALVAFEN.Common.Utiltity.ConvertDouble(floor.Frequency);
            var floorIsHP = VALVAFEN.Common.Utiltity.ConvertDouble(floor.IsHeatPump);

            try
            {
                // Setting Name makes the anchor a named destination that links can jump to. A
                // floor named "F1" gives "F1-SPEC", so two floors with the same name give the same
                // destination name.
                Anchor anchor = new Anchor(floor.FloorName + "-SPEC", fontLink);
                anchor.Name = floor.FloorName + "-SPEC";
                document.Add(anchor);
                // Every column width is a multiple of this base. The refrigerant table's {74, 111}
                // gives a table 185 points wide.
                int w = 37;
                LocalUnits unit = UnitConversion.GetUnitSymbol();
                //二、系统系统配置总表

                document.Add(NewParagraph(Localization.GetShonMsg("50099"), 0, fontT));
                PdfPTable ColumnTableG;
                var tableColumnWidthsG = new float[2] { w * 2, w * 3 };
                ColumnTableG = NewPdfPTable(2, tableColumnWidthsG, 0);
                ColumnTableG.AddCell(NewPdfPCell(Localization.GetShonMsg("50088"), fontTextB));
                ColumnTableG.AddCell(NewPdfPCell(Localization.GetShonMsg("50089"), fontTextB));
                ColumnTableG.AddCell(NewPdfPCell(floor.Refrigerant, fontText));
                var refrigerantCharge = GarsaLin.Common.FloorCalculator.GetRefrigerantCalculate(floor);
                // The charge is converted to the pounds output unit and printed with two decimals,
                // followed by the unit symbol.
                ColumnTableG.AddCell(NewPdfPCell(refrigerantCharge.ToOutputUnit(UnitCode.WeighUnit_lbs, false).ToString("F2") + unit.WeighUnitStr_lbs, fontText));
                document.Add(ColumnTableG);

                document.Add(NewParagraph(Localization.GetShonMsg("50090"), 0, fontT));
                document.Add(NewParagraph(Localization.GetShonMsg("50091"), 0, fontText));
                PdfPTable ColumnTableOut;
                var tableColumnWidthsOut = new float[4] { w * 2, w * 3, w * 3, w * 4 };
                ColumnTableOut = NewPdfPTable(4, tableColumnWidthsOut, 0);
                ColumnTableOut.AddCell(NewPdfPCell("ID", fontTextB));
                ColumnTableOut.AddCell(NewPdfPCell(Localization.GetShonMsg("50092"), fontTextB));
                ColumnTableOut.AddCell(NewPdfPCell(Localization.GetShonMsg("50093"), fontTextB));
                // The header joins two localized labels around the area unit plus "^2". The branch
                // and indoor tables repeat this same header.
                ColumnTableOut.AddCell(NewPdfPCell(Localization.GetShonMsg("40016") + "(" + unit.DimensionUnitStr + "^2)x " + Localization.GetShonMsg("40017"), fontTextB));

                VALVAFEN.ModelView.View_ODUS viewOut = floor.ViewODUSList[0];
                var outItem = viewOut.GetSelectModelItem();
                // The pipe cell is the diameter converted to the line-area output unit, then "*",
                // then the line count. A converted 2.5 with count 3 prints as "2.5*3".
                string strOutPipeSizeNumber = outItem.PLineDia.ToOutputUnit(UnitCode.LineArea, false).ToString() + "*" + outItem.PLineCount.ToString();
                string strBreaker = outItem.Breaker;
                // The ID has no underscore-free form: it ends in "_ODU", so NewPdfPCell gives this
                // cell 5 points of bottom padding.
                ColumnTableOut.AddCell(NewPdfPCell(VALVAFEN.ModelView.View_Common.CurProjectInfo.ProjectName + "_ODU", fontText));
                ColumnTableOut.AddCell(NewPdfPCell(outItem.NameCustomer, fontText));
                ColumnTableOut.AddCell(NewPdfPCell(strBreaker, fontText));
                ColumnTableOut.AddCell(NewPdfPCell(strOutPipeSizeNumber, fontText));
                document.Add(ColumnTableOut);
                document.Add(NewParagraph("\n", 1, fontText));

                document.Add(NewParagraph(Localization.GetShonMsg("50100"), 0, fontText));
                PdfPTable ColumnTableOutBranch;
                var BranchTableColumnWidthsOut = new float[3] { w * 5, w * 3, w * 4 };
                ColumnTableOutBranch = NewPdfPTable(3, BranchTableColumnWidthsOut, 0);
                ColumnTableOutBranch.AddCell(NewPdfPCell(Localization.GetShonMsg("50092"), fontTextB));
                ColumnTableOutBranch.AddCell(NewPdfPCell(Localization.GetShonMsg("50093"), fontTextB));
                ColumnTableOutBranch.AddCell(NewPdfPCell(Localization.GetShonMsg("40016") + "(" + unit.DimensionUnitStr + "^2)x " + Localization.GetShonMsg("40017"), fontTextB));

                String strComponents = outItem.Components;
                // A value of "-" means the unit has no listed components, so the else branch adds
                // the unit itself as the table's single row.
                if (strComponents != "-")
                {
                    // Names may be split by an ASCII or a full-width comma, and they are passed to
                    // the lookup untrimmed.
                    var arrCompont = strComponents.Split(',', '，');
                    foreach (var strModel in arrCompont)
                    {
                        AlteVan.db5DataSet.odusRow ODURow = GarsaLin.Common.CommMethod.GetODUSByNameU(strModel, floorIsHP, floorFreq);
                        // A name with no matching row adds none of its three cells, so the
                        // three-column rows stay aligned.
                        if (ODURow != null)
                        {
                            var str = ODURow.PLineDia.ToOutputUnit(UnitCode.LineArea, false).ToString() + "*" + ODURow.PLineCount.ToString();
                            ColumnTableOutBranch.AddCell(NewPdfPCell(ODURow.NameCustomer, fontText));
                            ColumnTableOutBranch.AddCell(NewPdfPCell(ODURow.Breaker, fontText));
                            ColumnTableOutBranch.AddCell(NewPdfPCell(str, fontText));
                        }
                    }
                }
                else
                {
                    var str = outItem.PLineDia.ToOutputUnit(UnitCode.LineArea, false).ToString() + "*" + outItem.PLineCount.ToString();
                    ColumnTableOutBranch.AddCell(NewPdfPCell(outItem.NameCustomer, fontText));
                    ColumnTableOutBranch.AddCell(NewPdfPCell(outItem.Breaker, fontText));
                    ColumnTableOutBranch.AddCell(NewPdfPCell(str, fontText));
                }
                document.Add(ColumnTableOutBranch);
                document.Add(NewParagraph("\n", 1, fontText));

                document.Add(NewParagraph(Localization.GetShonMsg("50095"), 0, fontText));
                PdfPTable TableColumnTableIn;
                var tableColumnWidthsIn = new float[5] { w * 2, w * 3, w * 2, w * 3, w * 2 };
                TableColumnTableIn = NewPdfPTable(5, tableColumnWidthsIn, 0);
                TableColumnTableIn.AddCell(NewPdfPCell("ID", fontTextB));
                TableColumnTableIn.AddCell(NewPdfPCell(Localization.GetShonMsg("50096"), fontTextB));
                TableColumnTableIn.AddCell(NewPdfPCell(Localization.GetShonMsg("50093"), fontTextB));
                TableColumnTableIn.AddCell(NewPdfPCell(Localization.GetShonMsg("40016") + "(" + unit.DimensionUnitStr + "^2)x " + Localization.GetShonMsg("40017"), fontTextB));
                TableColumnTableIn.AddCell(NewPdfPCell(Localization.GetShonMsg("50097"), fontTextB));

                // Each room's indoor units are listed in room order. A unit with no selected
                // model, or whose lookup returns null, is skipped.
                foreach (var room in floor.AllRoomUnit)
                {
                    foreach (var viewIdu in room.ListViewIDUS)
                    {
                        if (viewIdu.SelectedModelItem == null) continue;

                        // The ID cell is added after the model lookup, so a unit whose lookup
                        // returns null adds no cells.
                        var rowIdus = viewIdu.GetSelectModelItem();
                        if (rowIdus == null) continue;
                        TableColumnTableIn.AddCell(NewPdfPCell(viewIdu.IN_Unit.SystemNum, fontText));

                        string strIDUIDcn = string.Empty;
                        strIDUIDcn = rowIdus.NameCustomer;
                        string strBreakerD = rowIdus.Breaker;
                        string strPipeSizeNumberD = rowIdus.PLineDia.ToOutputUnit(UnitCode.LineArea, false).ToString() + "*" + rowIdus.PLineCount.ToString();
                        // The last column shows the model's Phases value.
                        string strIDUIBNum = rowIdus.Phases.ToString();
                        TableColumnTableIn.AddCell(NewPdfPCell(strIDUIDcn, fontText));
                        TableColumnTableIn.AddCell(NewPdfPCell(strBreakerD, fontText));
                        TableColumnTableIn.AddCell(NewPdfPCell(strPipeSizeNumberD, fontText));
                        TableColumnTableIn.AddCell(NewPdfPCell(strIDUIBNum, fontText));
                    }
                }
                document.Add(TableColumnTableIn);
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace, and the export fails after the
                // log entry is written.
                Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteSPECPage()." + ex.ToString());
                throw;
            }

        }

        /// <summary>
        /// The new page comes first so the diagram never shares a page with the SPEC tables. The
        /// empty paragraph adds spacing below the anchor. When the image file at
        /// OutputSysImgFilePath\&lt;FloorId&gt;.jpg is missing, the page holds only the anchor.
        /// </summary>
        static void WriteDiagramPage(Document document, VALVAFEN.Project.ProjectInfo project, VALVAFEN.Room.Floor floor)
        {
            try
            {
                document.NewPage();
                Anchor anchor = new Anchor(floor.FloorName + "-Diagram", fontLink);
                anchor.Name = floor.FloorName + "-Diagram";
                document.Add(anchor);
                document.Add(NewParagraph("", 1, fontText));
                string strImageName = GarsaLin.Common.NPOIHelper.OutputSysImgFilePath + "\\" + floor.FloorId + ".jpg";
                if (File.Exists(strImageName))
                    AddDocumentImage(document, strImageName, 1);
            }
            catch (Exception ex)
            {
                Logger.Write("ExportPdf导出PDF项目方案书文件封面时出错,WriteDiagramPage()." + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Images are kept within 450 by 580 points. Each factor is a percentage that brings one
        /// side to its limit, and when both sides are too large the smaller percentage wins.
        /// Alignment 1 is centred in iTextSharp.
        /// </summary>
        static void AddDocumentImage(Document document, string strImageName, int iAlignment)
        {
            Image gif = Image.GetInstance(strImageName);
            gif.Alignment = iAlignment;

            // For example, 900 by 600 gives per1 ≈ 96.7 and per2 = 50, so the image is scaled to
            // 50%, which is 450 by 300. An image of 400 by 500 is left unscaled.
            if (gif.Width > 450)
            {
                if (gif.Height > 580)
                {
                    float per1 = 58000 / gif.Height;
                    float per2 = 45000 / gif.Width;
                    if (per1 > per2)
                        gif.ScalePercent(per2);
                    else
                        gif.ScalePercent(per1);

                }
                else
                {
                    gif.ScalePercent(45000 / gif.Width);
                }
            }
            else
            {
                if (gif.Height > 580)
                {
                    gif.ScalePercent(58000 / gif.Height);
                }
            }
            document.Add(gif);

        }

        /// <summary>
        /// 根据百分比生成各个百分比列
        /// </summary>
        /// <param name="iColumnCount"></param>
        /// <returns></returns>
        static PdfPTable NewPdfPTable(int iColumnCount, float[] widthSetting, int iAlignment)
        {
            // The widths are absolute points, and iColumnCount has to equal widthSetting.Length.
            // For {74, 111} the sum is 185.
            float sumColumn = 0;
            foreach (var item in widthSetting)
            {
                var column = (float)item;
                sumColumn += column;
            }

            PdfPTable ColumnTable = new PdfPTable(iColumnCount);
            ColumnTable.HorizontalAlignment = iAlignment;
            ColumnTable.TotalWidth = sumColumn;
            // SetTotalWidth gives each column its own point width. LockedWidth then makes the
            // table use these absolute widths instead of a share of the page width.
            ColumnTable.SetTotalWidth(widthSetting);
            ColumnTable.LockedWidth = true;

            return ColumnTable;
        }

        /// <summary>
        /// 创建数据单框
        /// </summary>
        /// <param name="strText">单元格文本</param>
        /// <param name="fFont">字体</param>
        /// <param name="iHAlignment">左右对齐</param>
        /// <returns></returns>
        static PdfPCell NewPdfPCell(String strText, Font fFont = null, int iHAlignment = 0, int iValignment = 1, int iBorder = -1)
        {
            // A null font falls back to the shared regular text font. strText itself must not be
            // null, because Contains is called on it.
            if (fFont == null) fFont = fontText;
            PdfPCell Cell = new PdfPCell(new Phrase(strText, fFont));

            // Any text containing an underscore, such as the "_ODU" IDs, gets 5 points of extra
            // bottom padding.
            if (strText.Contains("_"))
            {
                Cell.PaddingBottom = 5;

            }
            // The value -1 is a sentinel that keeps iTextSharp's default border.
            if (iBorder != -1)
            {

                Cell.Border = iBorder;
            }
            Cell.HorizontalAlignment = iHAlignment;
            Cell.VerticalAlignment = iValignment;
            return Cell;
        }

        static Paragraph NewParagraph(String strText, int eAlignment, Font fFont)
        {

            Paragraph Note = new Paragraph(strText, fFont);
            Note.Alignment = eAlignment;
            Note.SpacingBefore = 5;
            Note.SpacingAfter = 5;
            // Leading is 1 point plus 3 times the font size, so a 10-point font gives 31 points
            // between lines. This comes on top of the 5 points of spacing before and after.
            Note.SetLeading(1, 3);
            return Note;
        }
        #endregion
    }
}
