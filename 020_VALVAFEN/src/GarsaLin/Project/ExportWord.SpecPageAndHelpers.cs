/*
 * Builds Word documents with NPOI: per-floor specification pages (refrigerant, outdoor module
 * combination, indoor units), diagram pages that embed a floor image, and a separate
 * parameter-table document assembled from DataTables and saved to disk. The export methods do no
 * formatting themselves. They call NewXWPFParagraph, NewXWPFTable and SetTableCellText, which
 * append to the end of the document body, so content appears in the order of the calls. Tables
 * start with one row and SetTableCellText adds rows on demand, so callers address cells by row and
 * column index without creating rows first. Images and logos are sized in EMU from their pixel
 * dimensions before being added as pictures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.OpenXmlFormats.Dml.WordProcessing;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using GarsaLin.Common;
using VALVAFEN.Common;
using VALVAFEN.Comm;
using VALVAFEN.Room;
using VALVAFEN.ModelView;
using VALVAFEN.Project;

namespace GarsaLin.Project
{
    public partial class ExportWord
    {

        #region 导出项目方案书

        /// <summary>
        /// 导出Word项目方案书文件封面
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        private static void WriteSPECPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            // Frequency and the heat-pump flag are converted to numbers once, up front. They serve
            // only as lookup keys when each component module named by the outdoor model is
            // resolved further down.
            double Frequency = Utiltity.ConvertDouble(floor.Frequency);
            double HeatPump = Utiltity.ConvertDouble(floor.IsHeatPump);
            try
            {
                // Unit symbols for the current unit system. They label the weight and line-size
                // columns so the labels match the values printed.
                LocalUnits MyUnit = UnitConversion.GetUnitSymbol();

                //项目名称标题
                NewXWPFParagraph(m_Docx, floor.FloorName + "-SPEC", 32);
                // The size argument goes into the run's w:sz, which Word reads in half-points, so
                // the heading above at 32 renders at 16 pt.
                NewXWPFParagraph(m_Docx, "", iFontSizeNormal);

                #region 系统选型基本信息输出

                //系统选型基本信息标题
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50099"), iFontSizeT, true);

                //系统选型基本信息
                XWPFTable TableBase = NewXWPFTable(m_Docx, 2, new int[] { 2000, 2000 });
                // Header row of the two-column base table; row 1 holds the refrigerant name and
                // its charge.
                SetTableCellText(TableBase, 0, 0, Localization.GetShonMsg("50088"), iFontSizeNormal, true);
                SetTableCellText(TableBase, 0, 1, Localization.GetShonMsg("50089"), iFontSizeNormal, true);

                SetTableCellText(TableBase, 1, 0, floor.Refrigerant, iFontSizeNormal);
                //重新计算冷媒量
                double Weigh = GarsaLin.Common.FloorCalculator.GetRefrigerantCalculate(floor);

                // The charge is recalculated from the floor rather than read from a stored field.
                // It is passed through ToOutputUnit with the lbs unit code and printed with two
                // decimals plus the unit symbol, e.g. 12.5 becomes "12.50" followed by the symbol.
                SetTableCellText(TableBase, 1, 1, Weigh.ToOutputUnit(UnitCode.WeighUnit_lbs).ToString("F2") + MyUnit.WeighUnitStr_lbs, iFontSizeNormal);
                #endregion
                #region ODU组合构成

                //ODU组合构成标题
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50090"), iFontSizeT, true);

                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50091"), iFontSizeT);

                // Four columns of 2000 twentieths of a point each give a table 8000 wide, about
                // 14.1 cm.
                XWPFTable TableODU = NewXWPFTable(m_Docx, 4, new int[] { 2000, 2000, 2000,2000 });

                SetTableCellText(TableODU, 0, 0, "ID", iFontSizeNormal, true);
                SetTableCellText(TableODU, 0, 1, Localization.GetShonMsg("50092"), iFontSizeNormal, true);
                SetTableCellText(TableODU, 0, 2, Localization.GetShonMsg("50093"), iFontSizeNormal, true);
                // The last header combines two localized texts around the area unit squared. Cells
                // in this column hold the converted line size and the line count joined by "*".
                SetTableCellText(TableODU, 0, 3, Localization.GetShonMsg("40016") + "(" + MyUnit.DimensionUnitStr + "^2)x " + Localization.GetShonMsg("40017"), iFontSizeNormal, true);
                //室外机组合数据
                //取第一台模块
                View_ODUS odus = floor.ViewODUSList[0];
                // Only the first entry of ViewODUSList is read. Its selected model supplies the
                // single data row of the ODU table and the component list used in the next
                // section.
                AlteVan.db5DataSet.odusRow omode = odus.GetSelectModelItem();

                // The line size is converted to the area output unit and joined with the count,
                // e.g. a size shown as 4 with count 3 gives "4*3".
                string strS = omode.PLineDia.ToOutputUnit(UnitCode.LineArea, false).ToString() + "*" + omode.PLineCount.ToString();
                string strB = omode.Breaker;
                // The ID cell uses the project name from the shared current-project object, not
                // the project parameter.
                SetTableCellText(TableODU, 1, 0, VALVAFEN.ModelView.View_Common.CurProjectInfo.ProjectName + "_ODU", iFontSizeNormal);
                SetTableCellText(TableODU, 1, 1, omode.NameCustomer, iFontSizeNormal);
                SetTableCellText(TableODU, 1, 2, strB, iFontSizeNormal);
                SetTableCellText(TableODU, 1, 3, strS, iFontSizeNormal);
                #endregion
                #region 室内机构成

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal);

                //室内机构成标题
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50100"), iFontSizeT);

                //1行 3个项  3列
                XWPFTable TableGrop = NewXWPFTable(m_Docx, 3, new int[] { 3000, 2500, 2500 });

                SetTableCellText(TableGrop, 0, 0, Localization.GetShonMsg("50092"), iFontSizeNormal, true);
                SetTableCellText(TableGrop, 0, 1, Localization.GetShonMsg("50093"), iFontSizeNormal, true);
                SetTableCellText(TableGrop, 0, 2, Localization.GetShonMsg("40016") + "(" + MyUnit.DimensionUnitStr + "^2)x " + Localization.GetShonMsg("40017"), iFontSizeNormal, true);
                // Row 0 is the header, so iTableRow starts at the first data row; the same
                // variable is reused for the indoor table below.
                int iTableRow = 1;

                // Components holds module names. "-" marks a model that is not a combination; the
                // else branch then lists the model itself as the only row.
                string strMode = omode.Components;
                if (strMode != "-")
                {
                    // Separators are comma, semicolon and the full-width comma, and empty pieces
                    // are dropped, so "A,B;;C" yields three names.
                    string[] Models = strMode.Split(new char[] { ',', ';', '，' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string modeleName in Models)
                    {
                        // Each name is resolved with the heat-pump and frequency values read at
                        // the top of the method.
                        AlteVan.db5DataSet.odusRow osmode = CommMethod.GetODUSByNameU(modeleName, HeatPump, Frequency);

                        // A name that resolves to nothing is skipped without advancing iTableRow,
                        // so unknown modules leave no blank rows.
                        if (osmode != null)
                        {
                            string str = osmode.PLineDia.ToOutputUnit(UnitCode.LineArea, false).ToString() + "*" + osmode.PLineCount.ToString();
                            SetTableCellText(TableGrop, iTableRow, 0, osmode.NameCustomer, iFontSizeNormal);
                            SetTableCellText(TableGrop, iTableRow, 1, osmode.Breaker, iFontSizeNormal);
                            SetTableCellText(TableGrop, iTableRow, 2, str, iFontSizeNormal);
                            iTableRow += 1;
                        }
                    }
                }
                else
                {
                    // Non-combination model: one row with the outdoor model's own name, breaker
                    // and line size.
                    string str = omode.PLineDia.ToOutputUnit(UnitCode.LineArea, false).ToString() + "*" + omode.PLineCount.ToString();
                    SetTableCellText(TableGrop, iTableRow, 0, omode.NameCustomer, iFontSizeNormal);
                    SetTableCellText(TableGrop, iTableRow, 1, omode.Breaker, iFontSizeNormal);
                    SetTableCellText(TableGrop, iTableRow, 2, str, iFontSizeNormal);
                }
                #endregion
                #region 室内机序列

                NewXWPFParagraph(m_Docx, "", iFontSizeNormal);

                //室内机序列标题
                NewXWPFParagraph(m_Docx, Localization.GetShonMsg("50095"), iFontSizeT);

                // Five columns totalling 9000 twentieths of a point; the last column holds the
                // phase count.
                XWPFTable TableIndor = NewXWPFTable(m_Docx, 5, new int[] { 2000, 2000, 1500, 1500, 1000 });
                SetTableCellText(TableIndor, 0, 0, "ID", iFontSizeNormal, true);
                SetTableCellText(TableIndor, 0, 1, Localization.GetShonMsg("50096"), iFontSizeNormal, true);
                SetTableCellText(TableIndor, 0, 2, Localization.GetShonMsg("50093"), iFontSizeNormal, true);
                SetTableCellText(TableIndor, 0, 3, Localization.GetShonMsg("40016") + "(" + MyUnit.DimensionUnitStr + "^2)x " + Localization.GetShonMsg("40017"), iFontSizeNormal, true);
                SetTableCellText(TableIndor, 0, 4, Localization.GetShonMsg("50097"), iFontSizeNormal, true);
                // Indoor rows restart at 1, under the new table's header.
                iTableRow = 1;

                //室内行
                foreach (VALVAFEN.Room.RoomUnit run in floor.AllRoomUnit)
                {
                    // Units are listed room by room, in the order of AllRoomUnit and then
                    // ListViewIDUS.
                    foreach (View_IDUS vi in run.ListViewIDUS)
                    {
                        // A unit with no selected model produces no row at all.
                        if (vi.SelectedModelItem != null)
                        {
                            SetTableCellText(TableIndor, iTableRow, 0, vi.IN_Unit.SystemNum, iFontSizeNormal);

                            // If the selected row cannot be fetched, the row still gets its ID
                            // cell and the counter still advances, leaving columns 1 to 4 empty.
                            AlteVan.db5DataSet.idusRow fmode = vi.GetSelectModelItem();
                            if (fmode != null)
                            {
                                string strN = string.Empty;
                                
                                strN = fmode.NameCustomer;

                                string strIduB = fmode.Breaker;
                                string strIduS = fmode.PLineDia.ToOutputUnit(UnitCode.LineArea, false).ToString() + "*" + fmode.PLineCount.ToString();

                                string strP = fmode.Phases.ToString();

                                SetTableCellText(TableIndor, iTableRow, 1, strN, iFontSizeNormal);
                                SetTableCellText(TableIndor, iTableRow, 2, strIduB, iFontSizeNormal);
                                SetTableCellText(TableIndor, iTableRow, 3, strIduS, iFontSizeNormal);

                                SetTableCellText(TableIndor, iTableRow, 4, strP, iFontSizeNormal);
                            }
                            iTableRow += 1;
                        }
                    }
                }
                // A trailing paragraph separates this page from whatever is written next.
                NewXWPFParagraph(m_Docx, "\n", iFontSizeNormal);
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure is logged with the full exception text and rethrown, so it reaches
                // the caller instead of being swallowed here.
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteSPECPage()." + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 导出Word项目方案书文件Diagram页面
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="project"></param>
        /// <param name="floor"></param>
        private static void WriteDiagramPage(XWPFDocument m_Docx, ProjectInfo project, Floor floor)
        {
            try
            {

                // The heading is always written; the image is optional.
                NewXWPFParagraph(m_Docx, floor.FloorName + "-Diagram", 32);

                // The diagram image is looked up under NPOIHelper.OutputSysImgFilePath, named by
                // the floor's Guid with a .jpg extension.
                string strImg = NPOIHelper.OutputSysImgFilePath + "\\" + floor.FloorId + ".jpg";

                // When no image exists for the floor, the page keeps only its heading and no error
                // is raised.
                if (File.Exists(strImg))
                {
                    AddDocumentImage(m_Docx, strImg, ST_Jc.center);
                }
            }
            catch (Exception ex)
            {
                // Same log-and-rethrow handling as the spec page.
                Logger.Write("ExportWord导出Word项目方案书文件封面时出错,WriteDiagramPage()." + ex.ToString());
                throw;
            }
        }

        #endregion


        #region NPOI公共方法
        /// <summary>
        /// 创建一个XWPFParagraph段落并写入内容
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="strText">段落文本内容</param>
        /// <param name="FontSize">字符大小</param>
        /// <param name="tfBold">字符加粗</param>
        /// <param name="strFontColor">字符颜色</param>
        /// <returns></returns>
        private static XWPFParagraph NewXWPFParagraph(XWPFDocument m_Docx, string strText, int FontSize, bool tfBold = false, string strFontColor = "")
        {
            // CreateParagraph appends at the end of the body. The run check guarantees that
            // Runs[0] exists, because a new paragraph may start with no runs.
            XWPFParagraph paragraph = m_Docx.CreateParagraph();
            if (paragraph.Runs.Count == 0)
            {
                paragraph.CreateRun();
            }
            XWPFRun run = paragraph.Runs[0];
            // Latin text gets one font and East Asian text another. The eastAsia hint makes
            // Chinese characters use the East Asian font.
            run.GetCTR().AddNewRPr().AddNewRFonts().ascii = "Arial";
            run.GetCTR().AddNewRPr().AddNewRFonts().eastAsia = "Microsoft YaHei";
            run.GetCTR().AddNewRPr().AddNewRFonts().hint = ST_Hint.eastAsia;
            // Size is set for both normal and complex-script text so mixed content renders at one
            // size; values are half-points.
            run.GetCTR().AddNewRPr().AddNewSz().val = (ulong)FontSize;
            run.GetCTR().AddNewRPr().AddNewSzCs().val = (ulong)FontSize;
            // Bold is written explicitly even when false.
            run.GetCTR().AddNewRPr().AddNewB().val = tfBold;
            // Colour is set only when a value is given; an empty string leaves the default colour.
            if (!string.IsNullOrEmpty(strFontColor))
            {
                run.GetCTR().AddNewRPr().AddNewColor().val = strFontColor;
            }
            // All text goes into the single run, so the whole paragraph shares one format.
            run.SetText(strText);
            return paragraph;
        }

        /// <summary>
        /// 设置表格单元格文本
        /// </summary>
        /// <param name="table"></param>
        /// <param name="iRow">行序号</param>
        /// <param name="iCol">列序号</param>
        /// <param name="strText">单元格文本</param>
        /// <param name="FontSize">字符大小</param>
        /// <param name="tfBold">字符加粗</param>
        /// <param name="eAlign">单元格文字居左对齐</param>
        /// <param name="strFontColor">字符颜色</param>
        private static void SetTableCellText(XWPFTable table, int iRow, int iCol, string strText, int FontSize, bool tfBold = false, AlignType eAlign = AlignType.Left, string strFontColor = "")
        {
            // Rows are appended until index iRow exists. For example, a new one-row table asked
            // for row 3 gets three new rows. This lets callers write rows in any order.
            while (iRow > table.Rows.Count - 1)
            {
                NewXWPFTableRow(table);
            }

            //行
            XWPFTableRow rows = table.GetRow(iRow);
            //设置行高
            var pr = rows.GetCTRow().AddNewTrPr();
            //行高twip：1厘米=567twip
            var tcHight = pr.AddNewTrHeight();
            // Row height follows the font size at 15 twips per size unit, e.g. size 20 gives 300
            // twips, about 0.53 cm.
            tcHight.val = (ulong)FontSize * 15;

            // The column must already exist in the row; this method never adds cells.
            XWPFTableCell Cell = rows.GetCell(iCol);

            // Text is set first, because the formatting below is applied to the runs that SetText
            // leaves in the cell's paragraphs.
            Cell.SetText(strText);
            if (!string.IsNullOrEmpty(strFontColor))
            {
                Cell.SetColor(strFontColor);
            }

            #region 格式化对齐方式

            //单元格
            CT_Tc ICell = Cell.GetCTTc();
            var wd = ICell.AddNewTcPr();
            // Every cell written through this method is vertically centred.
            wd.AddNewVAlign().val = ST_VerticalJc.center;

            //列表
            IList<CT_P> IList = ICell.GetPList();
            // Alignment and run format are applied to every paragraph of the cell, not just the
            // first.
            foreach (CT_P ctp in IList)
            {
                CT_PPr pr2 = ctp.AddNewPPr();
                switch (eAlign)
                {
                    case AlignType.Left:
                        pr2.AddNewJc().val = ST_Jc.left;
                        break;
                    case AlignType.Center:
                        pr2.AddNewJc().val = ST_Jc.center;
                        break;
                    case AlignType.Right:
                        pr2.AddNewJc().val = ST_Jc.right;
                        break;
                }

                // Each paragraph item is cast to a run, so the cell is expected to contain only
                // runs, as SetText produces.
                foreach (object ct in ctp.Items)
                {
                    CT_R Ir = (CT_R)ct;
                    Ir.AddNewRPr().AddNewRFonts().ascii = "Arial";//西文文字体
                    Ir.AddNewRPr().AddNewRFonts().eastAsia = "Microsoft YaHei";//设置中文文字体
                    Ir.AddNewRPr().AddNewRFonts().hint = ST_Hint.eastAsia;//字体类型
                    // Same half-point size for normal and complex script as in NewXWPFParagraph.
                    Ir.AddNewRPr().AddNewSz().val = (ulong)FontSize;//设置文本字大小
                    Ir.AddNewRPr().AddNewSzCs().val = (ulong)FontSize;//设置复杂文本字体大小
                    Ir.AddNewRPr().AddNewB().val = tfBold;//设置字加粗
                    if (!string.IsNullOrEmpty(strFontColor))
                    {
                        Ir.AddNewRPr().AddNewColor().val = strFontColor;//设置字体颜色
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 创建新表格行
        /// </summary>
        /// <param name="table"></param>
        /// <param name="iHeight">行高(twip),默认426</param>
        private static XWPFTableRow NewXWPFTableRow(XWPFTable table, int iHeight = 426)
        {
            // CreateRow appends at the bottom. The height set here is in twips, 426 by default,
            // about 0.75 cm.
            XWPFTableRow row = table.CreateRow();

            //行
            var pr = row.GetCTRow().AddNewTrPr();
            //行高twip：1厘米=567twip
            var tcHight = pr.AddNewTrHeight();
            tcHight.val = (ulong)iHeight;
            return row;
        }

        /// <summary>
        /// 建立文档的标准表格
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="iColumnCount">列数</param>
        /// <param name="fColumns">列宽度</param>
        /// <returns></returns>
        private static XWPFTable NewXWPFTable(XWPFDocument m_Docx,int iColumnCount,int[] fColumns,ST_Jc eAglin = ST_Jc.left)
        {
            //在文档中添加一个1行、iColumnCount列的表格
            XWPFTable table = m_Docx.CreateTable(1, iColumnCount);
            //算出表格总列宽
            CT_Tbl[] tblsArray = m_Docx.Document.body.GetTblArray();
            // CreateTable appends the table at the end of the body, so the last CT_Tbl in the body
            // array is the one just created. Its properties receive the alignment and total width.
            CT_Tbl ctTbl = tblsArray[tblsArray.Count() - 1];
            //设置表格对齐方式
            ctTbl.AddNewTblPr().jc = new CT_Jc() { val = eAglin };
            int iTblW = 0;
            foreach (var fc in fColumns)
            {
                iTblW += fc;
            }
            // Total width is the sum of the column widths in dxa (twentieths of a point), e.g.
            // {3000, 2500, 2500} gives 8000.
            ctTbl.AddNewTblPr().AddNewTblW().w = iTblW.ToString();
            ctTbl.AddNewTblPr().AddNewTblW().type = ST_TblWidth.dxa;
            //逐个单元格设置列宽
            int iCol = 0;
            // Widths go on the cells of the first row in array order, the first width to column 0.
            foreach (var fc in fColumns)
            {
                CT_TcPr tcpr = table.GetRow(0).GetCell(iCol).GetCTTc().AddNewTcPr();
                tcpr.tcW = new CT_TblWidth();
                tcpr.tcW.w = fc.ToString();
                tcpr.tcW.type = ST_TblWidth.dxa;
                iCol+=1;
            }
            return table;

        }

        /// <summary>
        /// 添加一张图片
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="strImageName">图片文件全路径</param>
        private static void AddDocumentImage(XWPFDocument m_Docx,string strImageName, ST_Jc aglin)
        {
            // This stream is the one handed to AddPicture and is closed at the end. The image
            // dimensions are read separately, from an in-memory copy of the file bytes.
            FileStream fs = new FileStream(strImageName, FileMode.Open, FileAccess.Read);
            // The paragraph is added directly to the body XML and then wrapped, so it lands at the
            // end of the document with the requested alignment.
            CT_P Ip1 = m_Docx.Document.body.AddNewP();
            Ip1.AddNewPPr().AddNewJc().val = aglin;

            XWPFParagraph p1 = new XWPFParagraph(Ip1, m_Docx);
            XWPFRun ir = p1.CreateRun();
            string fileName = System.IO.Path.GetFileName(strImageName);
            string filename = System.IO.Path.GetExtension(strImageName);
            //图片类型
            int type;
            // Only the extension picks the picture type: .png is PNG; .jpg, .jpeg and anything
            // else are sent as JPEG.
            switch (filename.ToUpper())
            {
                case ".PNG":
                    type = (int)PictureType.PNG;//图片扩展名
                    break;
                case ".JPG":
                case ".JPEG":
                    type = (int)PictureType.JPEG;//图片扩展名
                    break;
                default:
                    type = (int)PictureType.JPEG;//图片扩展名
                    break;
            }
            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(strImageName)));
            // k is height over width; it keeps the aspect ratio when one side is fixed.
            double k = (double)img.Height / (double)img.Width;
            // Picture sizes are in EMU (360000 per cm), so 5040000 is 14 cm and 8640000 is 24 cm.
            // Unscaled images use 10000 EMU per pixel.
            if (img.Width > m_ImgMaxWidth)
            {
               
                if (img.Height > m_ImgMaxHeight)
                {
                    double h1 = 85000 / img.Height;
                    double w1 = 50000 / img.Width;
                    if (h1 > w1)
                    {
                        // Fixed 14 cm width with proportional height, e.g. k = 0.5 gives a height
                        // of 2520000 EMU, 7 cm.
                        ir.AddPicture(fs, type, fileName, (5040000), (int)(5040000 * k));
                    }
                    else
                    {
                        // Fixed 24 cm height with the width derived from k, e.g. k = 2 gives a
                        // width of 4320000 EMU, 12 cm.
                        ir.AddPicture(fs, type, fileName, (int)(8640000 / k),(8640000));
                    }
                }
                else
                {
                    // Wide but not tall images get a fixed 14 cm by about 8.3 cm box, whatever
                    // their aspect ratio.
                    ir.AddPicture(fs, type, fileName, 5040000, 3000000);
                }
            }
            else
            {
                if (img.Height > m_ImgMaxHeight)
                {
                    // Tall but narrow images have both sides multiplied by h1 = 850 divided by the
                    // pixel height. For example, a height of 1700 gives h1 = 0.5, a height of
                    // 4320000 EMU and a width of 5000 EMU per pixel.
                    double h1 = 850d / img.Height;
                    ir.AddPicture(fs, type, fileName, (int)(img.Width * 10000 * h1), (int)(8640000 * h1));
                }
                else
                {
                    // Small images keep their pixel size at 10000 EMU per pixel, e.g. 300 x 200 px
                    // becomes 3000000 x 2000000 EMU.
                    ir.AddPicture(fs, type, fileName, img.Width * 10000, img.Height * 10000);
                }
            }

            fs.Close();
        }

        /// <summary>
        /// 添加Logo文件
        /// </summary>
        /// <param name="m_Docx"></param>
        /// <param name="strImageName"></param>
        /// <param name="aglin"></param>
        /// <param name="douScale"></param>
        private static void AddDocumentLogo(XWPFDocument m_Docx, string strImageName, ST_Jc aglin, double douScale = 1)
        {
            // Placement works as in AddDocumentImage, but the size is always the pixel size times
            // the scale, with no limits.
            FileStream fs = new FileStream(strImageName, FileMode.Open, FileAccess.Read);
            CT_P Ip1 = m_Docx.Document.body.AddNewP();
            Ip1.AddNewPPr().AddNewJc().val = aglin;

            XWPFParagraph p1 = new XWPFParagraph(Ip1, m_Docx);
            XWPFRun ir = p1.CreateRun();
            string fileName = System.IO.Path.GetFileName(strImageName);
            string filename = System.IO.Path.GetExtension(strImageName);
            //图片类型
            int type;
            switch (filename.ToUpper())
            {
                case ".PNG":
                    type = (int)PictureType.PNG;//图片扩展名
                    break;
                case ".JPG":
                case ".JPEG":
                    type = (int)PictureType.JPEG;//图片扩展名
                    break;
                default:
                    type = (int)PictureType.JPEG;//图片扩展名
                    break;
            }
            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(strImageName)));
            // 10000 EMU per pixel times douScale, e.g. 200 x 100 px at 0.4 gives 800000 x 400000
            // EMU.
            int w = System.Convert.ToInt32(img.Width * 10000 * douScale);
            int h = System.Convert.ToInt32(img.Height * 10000 * douScale);

            ir.AddPicture(fs, type, fileName, w, h);
            

            fs.Close();
        }

        #endregion

        /// <summary>
        /// 导出参数表
        /// </summary>
        /// <param name="Floorlist">导出的层列表</param>
        /// <param name="dicOduslist">各层的室外机数据表</param>
        /// <param name="dicIduslist">各层的室内机数据表</param>
        /// <param name="FileName">导出文件名</param>
        /// <param name="FilePath">导出文件路径</param>
        public static void ExprotParameterTableWord(List<VALVAFEN.Room.Floor> Floorlist, Dictionary<Guid, List<DataTable>> dicOduslist, Dictionary<Guid, List<DataTable>> dicIduslist, string FileName, string FilePath)
        {
            // Returns without writing a file when neither dictionary holds any floor.
            if (dicOduslist.Count == 0 && dicIduslist.Count == 0)
                return;
            // The output file is the given name plus "_Specifications.doc", inside FilePath.
            string strPath = FilePath + "\\" + FileName + "_Specifications.doc";
            if (File.Exists(strPath))
            {
                // IsClose is called before the overwrite prompt is shown. Any answer but Yes
                // leaves the existing file untouched and writes nothing.
                ThreadManager.IsClose();
                if (DialogResult.Yes != MessageBox.Show(string.Format(Localization.GetShonMsg("40027"), FileName + "_Specifications.doc"), "", MessageBoxButtons.YesNo))
                    return;
            }

            // OpenThread pairs with the IsClose call in the finally block, which runs on both
            // success and failure.
            ThreadManager.OpenThread();
            try
            {
                //创建一个Word文档
                XWPFDocument m_Docx = new XWPFDocument();
                // A4 page in twips, 11906 x 16838. Header and footer distances are 1426 twips;
                // side margins are 1085 twips, about 1.9 cm.
                CT_SectPr m_SectPr = new CT_SectPr();
                //A4纸大小21cm × 29.7cm（595 x 842 points）
                m_SectPr.pgSz.w = 11906;//宽度单位=points/20
                m_SectPr.pgSz.h = 16838;//高度单位=points/20
                m_SectPr.pgMar = new CT_PageMar();
                m_SectPr.pgMar.header = 1426;//页眉2.5cm，默认1.5cm
                m_SectPr.pgMar.footer = 1426;//页脚2.5cm，默认1.5cm
                m_SectPr.pgMar.left = 1085;//左
                m_SectPr.pgMar.right = 1085;//右
                m_Docx.Document.body.sectPr = m_SectPr;

                //全路径
                string assPath1 = Application.StartupPath + "\\images\\logo.jpg";
                //全路径
                string assPath2 = Application.StartupPath + "\\images\\VRF.png";

                // Both logos are read from the images folder beside the executable: the first at
                // its pixel size, the second at 40 percent.
                AddDocumentLogo(m_Docx, assPath1, ST_Jc.left, 1);
                AddDocumentLogo(m_Docx, assPath2, ST_Jc.left, 0.4);

                //按层输出室外机和室内机参数表
                for (int i = 0; i < Floorlist.Count; i++)
                {
                    Floor floor = Floorlist[i];
                    Guid buildingid = floor.FloorId;
                    // Sections are written floor by floor in Floorlist order, ODU before IDU. A
                    // floor absent from a dictionary, or with an empty list, gets no heading for
                    // that part.
                    if (dicOduslist.Keys.Contains(buildingid))
                    {
                        List<DataTable> odusList = dicOduslist[buildingid];
                        if (odusList.Count > 0)
                        {
                            NewXWPFParagraph(m_Docx, "", iFontSizeNormal);
                            NewXWPFParagraph(m_Docx, floor.FloorName + "_ODU_Specifications", iFontSizeT, true);
                            OutputPara(m_Docx, odusList);

                        }
                    }
                    if (dicIduslist.Keys.Contains(buildingid))
                    {
                        List<DataTable> unitList = dicIduslist[buildingid];
                        if (unitList.Count > 0)
                        {
                            NewXWPFParagraph(m_Docx, "", iFontSizeNormal);
                            NewXWPFParagraph(m_Docx, floor.FloorName + "_IDU_Specifications", iFontSizeT, true);
                            OutputPara(m_Docx, unitList);
                        }
                    }
                }

                //创建Word文件
                using (FileStream fileStream = File.Create(strPath))
                {
                    m_Docx.Write(fileStream);
                }

                // The file opens in the program associated with .doc only after it has been fully
                // written and closed. A viewer that cannot start is only logged: the file is written.
                try
                {
                    System.Diagnostics.Process.Start(strPath);
                }
                catch (Exception ex)
                {
                    Logger.WriteSystemlog("ExportWord-ExprotParameterTableWord 方法有异常：" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so the caller can tell the user; no file is
                // opened.
                Logger.WriteSystemlog("ExportWord-ExprotParameterTableWord 方法有异常：" + ex.Message + Environment.NewLine + ex.StackTrace);
                throw;
            }
            finally
            {
                ThreadManager.IsClose();
            }
        }

        /// <summary>
        /// 输出参数表到Word
        /// </summary>
        /// <param name="unitlist">单元数据表列表</param>
        private static void OutputPara(XWPFDocument m_Docx, List<DataTable> unitlist)
        {
            // Tables are taken in groups of three. The first supplies names and values for columns
            // 0 and 1; the next two supply values for columns 2 and 3, matched by name. With five
            // tables, i = 0 uses tables 0 to 2 and i = 3 uses tables 3 and 4, leaving column 3
            // empty.
            for (int i = 0; i < unitlist.Count; i += 3)
            {
                DataTable mainTable = unitlist[i];
                DataTable secondTable = null;
                DataTable thirdTable = null;
                if (i + 1 < unitlist.Count)
                {
                    secondTable = unitlist[i + 1];
                }
                if (i + 2 < unitlist.Count)
                {
                    thirdTable = unitlist[i + 2];
                }

                // A blank paragraph separates groups; none is written before the first.
                if (i >= 3)
                    NewXWPFParagraph(m_Docx, "", iFontSizeNormal);

                // Rows.Find needs a primary key on Name. Setting the key throws if, for example,
                // Name holds duplicate values; the whole group is then logged and skipped.
                try
                {
                    //设置列0为主键
                    if (secondTable != null)
                        secondTable.PrimaryKey = new DataColumn[] { secondTable.Columns["Name"] };
                    if (thirdTable != null)
                        thirdTable.PrimaryKey = new DataColumn[] { thirdTable.Columns["Name"] };
                }
                catch (Exception ex)
                {
                    Logger.Write("输出Word格式参数表指定主键异常：" + ex.Message);
                    continue;
                }

                //创建word参数表区
                XWPFTable table = NewXWPFTable(m_Docx, 4, new int[] { 2500, 2400, 2400, 2400 });

                // Word row j mirrors source row j, so the main table's row order decides the
                // layout.
                for (int j = 0; j < mainTable.Rows.Count; j++)
                {
                    string name = mainTable.Rows[j]["Name"].ToString();

                    // Rows with an empty Name are skipped, so no cells are written at that index.
                    if (name == string.Empty)
                        continue;

                    SetTableCellText(table, j, 0, name, iFontSizeNormal, true, AlignType.Center);
                    SetTableCellText(table, j, 1, mainTable.Rows[j]["Value"].ToString(), iFontSizeNormal, false, AlignType.Center);


                    if (secondTable != null)
                    {
                        try
                        {
                            // Lookup is by name; a name missing from the second table leaves
                            // column 2 empty.
                            DataRow searchRow = secondTable.Rows.Find(name);
                            if (searchRow != null)
                            {
                                SetTableCellText(table, j, 2, searchRow["Value"].ToString(), iFontSizeNormal, false, AlignType.Center);
                            }
                        }
                        catch
                        {
                            // If this lookup throws, continue moves on to the next name, so the
                            // third table is not consulted for that row either.
                            continue;
                        }
                    }

                    if (thirdTable != null)
                    {
                        try
                        {
                            // Same name lookup for column 3; a miss leaves the cell empty.
                            DataRow searchRow = thirdTable.Rows.Find(name);
                            if (searchRow != null)
                            {
                                SetTableCellText(table, j, 3, searchRow["Value"].ToString(), iFontSizeNormal, false, AlignType.Center);
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                }


            }
        }
    }
}
