using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using GarsaLin.Common;
using GarsaLin.Project;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using VALVAFEN.ACSystem;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The reports (Excel, Word, PDF, parts list, parameter table) of a small project, each file read back.
    /// </summary>
    public class ReportTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> placed = new List<string>();

        public ReportTests()
        {
            Directory.CreateDirectory(dir);
            // The exports read images beside the program (Application.StartupPath, here the test
            // runner's folder) and templates at BaseDirectory + "template" (the runner's
            // BaseDirectory has no closing separator); the shipped files are put there for the run.
            string bin = Path.GetDirectoryName(typeof(ReportTests).Assembly.Location);
            Place(Path.Combine(System.Windows.Forms.Application.StartupPath, "images"), Path.Combine(bin, "images"));
            Place(AppDomain.CurrentDomain.BaseDirectory + "template", Path.Combine(bin, "template"));
            string icon = AppDomain.CurrentDomain.BaseDirectory + "LogoFrom.ico";
            if (!File.Exists(icon))
            {
                File.Copy(Path.Combine(bin, "LogoFrom.ico"), icon);
                placed.Add(icon);
            }
        }

        private void Place(string target, string source)
        {
            if (Directory.Exists(target)) return;
            Directory.CreateDirectory(target);
            placed.Add(target);
            foreach (string f in Directory.GetFiles(source)) File.Copy(f, Path.Combine(target, Path.GetFileName(f)));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
            foreach (string p in placed)
            {
                if (Directory.Exists(p)) Directory.Delete(p, true); else File.Delete(p);
            }
        }

        /// <summary>
        /// Two floors "F1" and "F2", each with a living room holding one indoor unit and one outdoor unit.
        /// </summary>
        private static ProjectInfo NewProject()
        {
            ProjectInfo project = new ProjectInfo { ProjectName = "ReportTest", OwnerName = "Owner" };
            project.ThePerson.Name = "Designer";
            View_Common.CurProjectInfo = project;
            // area 1 with metric units, as signing in there sets them (other tests choose other areas)
            VALVAFEN.Common.LocalSetting.SettingPar.AREA = "1";
            UnitConversion.m_bTemperatureC = UnitConversion.m_bLengthM = UnitConversion.m_bDimensionsMm = UnitConversion.m_bCapacityKw = true;
            for (int n = 1; n <= 2; n++)
            {
                // A 50 Hz heat pump floor in area 1, where the sample product data holds the models below.
                Floor floor = new Floor { FloorName = "F" + n, Num = n, IsHeatPump = 1, Frequency = "50", Refrigerant = "R410A", Isstarded = 2 };
                RoomUnit living = new RoomUnit { Num = 1, strRoomName = "Living" + n, UnitFlag = "Living" + n, lengthA = 160, lengthB = 120 };
                living.Origin = new Point(100, 100);
                living.CoolBurthen = 3.2f;
                living.CoolCharge = 3.2f;
                IDACUnit idac = new IDACUnit { Name = "VX-28D/A", Serial = "Duct", CoolCap = 2.8, SubSerial = "Duct", SubSerialEN = "Duct", SystemNum = "F" + n + "_IDU_1", Num = 1 };
                idac.connectPointList.Add(new ConnectPoint { Position = "entrance" });
                living.IDACUnitList.Add(idac);
                // The models chosen from the product data, as the indoor and outdoor dialogs choose them.
                View_IDUS viewIdus = new View_IDUS(idac, project, floor, living);
                viewIdus.SelectedModelItem.ImportRow(AlteVan.IDUSHelper.GetIDUSByName("VX-28D/A", 2.8, "50"));
                viewIdus.IdacControllerList.Add(new IdacController { ControllerName = "RC-" + n, CustomerName = "RC-" + n, Quantity = 1, ControllerType = 1 });
                living.ListViewIDUS.Add(viewIdus);
                floor.AllRoomUnit.Add(living);
                ODACUnit odac = new ODACUnit { Name = "VO-120W/A", SubSerial = "VS", SubSerialEN = "VS", SystemNum = "F" + n + "_1", Num = 1, CoolCap = 12 };
                floor.ODACUnitList.Add(odac);
                View_ODUS viewOdus = new View_ODUS(odac, project, floor);
                viewOdus.SelectedModelItem.ImportRow(AlteVan.ODUSHelper.GetODUSByName("1", "VO-120W/A", 1, 50, true));
                floor.ViewODUSList.Add(viewOdus);
                project.AllFloor.Add(floor);
            }
            return project;
        }

        /// <summary>
        /// Runs an export; the program then opens the file in the system's viewer, which this machine may not have.
        /// </summary>
        private static void Run(Action export)
        {
            try
            {
                export();
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
            finally
            {
                // as the report menu does: the wait dialog the export opened is closed
                VALVAFEN.Common.ThreadManager.IsClose();
            }
        }

        /// <summary>
        /// The flow strip's Report step in the main window, on the project opened there: the save
        /// dialog is answered with the file and the file type (1 Excel, 2 Word, 3 PDF, 4 parameter
        /// table, 5 drawing) as a user picks them.
        /// </summary>
        private static ProjectInfo ReportStep(FrmMain frm, string file, int fileType, string projectName = "ReportTest")
        {
            ProjectInfo saved = NewProject();
            saved.ProjectName = projectName;
            // a drawing project of this area in metric units, as the main window makes and opens it
            saved.AreaId = "1";
            saved.IsDrawProject = saved.IsMetric = true;
            saved.m_bCapacityKw = saved.m_bDimensionsMm = saved.m_bLengthM = saved.m_bPressurePa = saved.m_bTemperatureC = saved.m_bWeightKg = saved.m_bVolumeUnit = true;
            // the flow chart is kept in FlowChartCommon for the one main window a program has: this
            // window builds its own as at the start
            typeof(FlowChartCommon).GetField("mFlowChart", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
            ProjectInfo project = FrmMainDriver.OpenProject(frm, saved);
            System.Windows.Forms.ToolStrip flow = (System.Windows.Forms.ToolStrip)FrmMainDriver.Field(frm, "toolStripFlow");
            System.Windows.Forms.ToolStripItem report = flow.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Name == "other_Report");
            FrmMainDriver.AnswerSaveFileDialog(file, fileType);
            // the program then opens the file in the system's viewer, which this machine may not
            // have: the message it then shows is answered
            using (FrmMainDriver.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = System.Windows.Forms.DialogResult.OK))
            {
                frm.GetType().GetMethod("toolStripFlow_ItemClicked", FrmMainDriver.Members).Invoke(frm, new object[] { flow, new System.Windows.Forms.ToolStripItemClickedEventArgs(report) });
            }
            return project;
        }

        /// <summary>
        /// The strings the pages of a PDF show, each as its bytes and as the characters of its font's
        /// glyphs (two bytes a glyph, read back through the font's ToUnicode map).
        /// </summary>
        private static string PdfText(string file)
        {
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(file);
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                Dictionary<int, char> glyphs = new Dictionary<int, char>();
                iTextSharp.text.pdf.PdfDictionary fonts = reader.GetPageN(page).GetAsDict(iTextSharp.text.pdf.PdfName.Resources).GetAsDict(iTextSharp.text.pdf.PdfName.Font);
                foreach (iTextSharp.text.pdf.PdfName key in fonts.Keys)
                {
                    iTextSharp.text.pdf.PdfDictionary font = (iTextSharp.text.pdf.PdfDictionary)iTextSharp.text.pdf.PdfReader.GetPdfObject(fonts.Get(key));
                    iTextSharp.text.pdf.PrStream map = iTextSharp.text.pdf.PdfReader.GetPdfObject(font.Get(iTextSharp.text.pdf.PdfName.Tounicode)) as iTextSharp.text.pdf.PrStream;
                    if (map == null) continue;
                    string cmap = System.Text.Encoding.ASCII.GetString(iTextSharp.text.pdf.PdfReader.GetStreamBytes(map));
                    foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(cmap, "<([0-9a-fA-F]{4})><[0-9a-fA-F]{4}><([0-9a-fA-F]{4})>"))
                    {
                        glyphs[Convert.ToInt32(m.Groups[1].Value, 16)] = (char)Convert.ToInt32(m.Groups[2].Value, 16);
                    }
                }
                iTextSharp.text.pdf.PdfContentParser parser = new iTextSharp.text.pdf.PdfContentParser(new iTextSharp.text.pdf.PrTokeniser(reader.GetPageContent(page)));
                List<iTextSharp.text.pdf.PdfObject> operands = new List<iTextSharp.text.pdf.PdfObject>();
                while (parser.Parse(operands).Count > 0)
                {
                    foreach (iTextSharp.text.pdf.PdfString shown in operands.OfType<iTextSharp.text.pdf.PdfString>())
                    {
                        byte[] bytes = shown.GetBytes();
                        text.Append(System.Text.Encoding.GetEncoding(1252).GetString(bytes)).Append('|');
                        for (int i = 0; i + 1 < bytes.Length; i += 2)
                        {
                            char c;
                            if (glyphs.TryGetValue(bytes[i] << 8 | bytes[i + 1], out c)) text.Append(c);
                        }
                        text.Append('|');
                    }
                }
            }
            reader.Close();
            return text.ToString();
        }

        [Fact]
        public void ReportStepWritesTheChinesePdfWithTheProjectsNameSystemsAndUnits()
        {
            string language = VALVAFEN.Common.LocalSetting.SettingPar.Language;
            // the setting as the README's start gives it (the font file of Debian's fonts-wqy-zenhei),
            // in the settings file of this process (the runner's), as it was after the test
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string kept = File.ReadAllText(config);
            VALVAFEN.Common.Utiltity.Config.AppConfigSet("PdfFontFile", "/usr/share/fonts/truetype/wqy/wqy-zenhei.ttc,0");
            using (new FrmMainDriver.KeptUnits())
            using (FrmMain frm = FrmMainDriver.OpenMainWindow())
            {
                try
                {
                    VALVAFEN.Common.LocalSetting.SettingPar.Language = "lang-zh";
                    ProjectInfo project = ReportStep(frm, Path.Combine(dir, "Harbor.pdf"), 3, "海港大厦86");

                    string text = PdfText(Path.Combine(dir, "Harbor.pdf"));
                    Assert.Contains("海港大厦86", text);
                    Assert.Contains("F1-Diagram", text);
                    Assert.Contains("F2-Diagram", text);
                    Assert.Contains("VO-120W/A", text);
                    Assert.All(project.AllFloor, f => Assert.True(f.ReportIsExport));
                }
                finally
                {
                    VALVAFEN.Common.LocalSetting.SettingPar.Language = language;
                    File.WriteAllText(config, kept);
                    VALVAFEN.Common.ThreadManager.IsClose();
                }
            }
        }

        [Fact]
        public void ReportStepWritesEachSystemsDrawingOnTheStandIn()
        {
            using (new FrmMainDriver.KeptUnits())
            using (FrmMain frm = FrmMainDriver.OpenMainWindow())
            {
                try
                {
                    ProjectInfo project = ReportStep(frm, Path.Combine(dir, "Harbor.dwg"), 5);

                    foreach (string system in new[] { "F1", "F2" })
                    {
                        string listing = File.ReadAllText(Path.Combine(dir, "Harbor_" + system + ".dwg"));
                        Assert.Contains("VO-120W/A", listing);
                    }
                    Assert.All(project.AllFloor, f => Assert.True(f.ReportIsExport));
                }
                finally
                {
                    VALVAFEN.Common.ThreadManager.IsClose();
                }
            }
        }

        [Fact]
        public void WordReportHoldsEachFloorInParagraphsAndTables()
        {
            ProjectInfo project = NewProject();
            NPOIHelper.OutputSysImgFilePath = dir;

            Run(() => ExportWord.ExportWordFile(project, project.AllFloor, "Report", dir));

            string file = Path.Combine(dir, "Report.doc");
            Assert.True(File.Exists(file));
            using (FileStream fs = File.OpenRead(file))
            {
                XWPFDocument doc = new XWPFDocument(fs);
                string[] paragraphs = doc.Paragraphs.Select(p => p.Text).ToArray();
                Assert.Contains("F1-Diagram", paragraphs);
                Assert.Contains("F2-Diagram", paragraphs);
                Assert.NotEmpty(doc.Tables);
                string cells = string.Join("|", doc.Tables.SelectMany(t => t.Rows).SelectMany(r => r.GetTableCells()).Select(c => c.GetText()));
                Assert.Contains("ReportTest", cells);
                Assert.Contains("VO-120W/A", cells);
            }
        }

        [Fact]
        public void PdfReportHasPagesForEachFloor()
        {
            ProjectInfo project = NewProject();
            NPOIHelper.OutputSysImgFilePath = dir;

            Run(() => ExportPdfBiz.ExportPdfFile(project, project.AllFloor, "Report", dir));

            string file = Path.Combine(dir, "Report.pdf");
            Assert.True(File.Exists(file));
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(file);
            string text = "";
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                text += System.Text.Encoding.GetEncoding(1252).GetString(reader.GetPageContent(i));
            }
            // Cover and project proposal, then six sections for each of the two floors.
            Assert.True(reader.NumberOfPages >= 14, reader.NumberOfPages + " pages");
            Assert.Contains("F1-Diagram", text);
            Assert.Contains("F2-Diagram", text);
            // the page total beside each page's number (a form the writer fills at close): the last page's number
            iTextSharp.text.pdf.PdfDictionary forms = reader.GetPageN(1).GetAsDict(iTextSharp.text.pdf.PdfName.Resources).GetAsDict(iTextSharp.text.pdf.PdfName.Xobject);
            string total = string.Concat(forms.Keys.Cast<iTextSharp.text.pdf.PdfName>().Select(k => (iTextSharp.text.pdf.PrStream)iTextSharp.text.pdf.PdfReader.GetPdfObject(forms.Get(k)))
                .Where(x => iTextSharp.text.pdf.PdfName.Form.Equals(x.GetAsName(iTextSharp.text.pdf.PdfName.Subtype)))
                .Select(x => System.Text.Encoding.GetEncoding(1252).GetString(iTextSharp.text.pdf.PdfReader.GetStreamBytes(x))));
            Assert.Contains("(" + reader.NumberOfPages + ")Tj", total);
            reader.Close();
        }

        [Fact]
        public void PdfSpecPageKeepsEachIndoorRowInItsColumnsWhenAUnitHasNoModelYet()
        {
            ProjectInfo project = NewProject();
            NPOIHelper.OutputSysImgFilePath = dir;
            // a second unit placed in the first floor's room, its model not chosen yet, listed before the chosen one
            Floor floor = project.AllFloor[0];
            RoomUnit living = floor.AllRoomUnit[0];
            IDACUnit idac = new IDACUnit { Name = "", Serial = "Duct", SubSerial = "Duct", SubSerialEN = "Duct", SystemNum = "F1_IDU_0", Num = 2 };
            idac.connectPointList.Add(new ConnectPoint { Position = "entrance" });
            living.IDACUnitList.Insert(0, idac);
            living.ListViewIDUS.Insert(0, new View_IDUS(idac, project, floor, living));

            Run(() => ExportPdfBiz.ExportPdfFile(project, project.AllFloor, "Report", dir));

            // the spec page's indoor table: the chosen unit's row holds its ID, model, breaker (none in
            // the sample data), pipe and phases; the unit with no model adds no cell
            string text = PdfText(Path.Combine(dir, "Report.pdf"));
            Assert.Contains("F1_IDU_1||VX-28D/A||1.5*3||1||", text);
            Assert.DoesNotContain("F1_IDU_0", text);
        }

        /// <summary>
        /// The floors' diagrams, as the main window saves them before an export.
        /// </summary>
        private void SaveDiagrams(ProjectInfo project)
        {
            foreach (Floor floor in project.AllFloor)
            {
                using (Bitmap bmp = new Bitmap(40, 30))
                {
                    bmp.Save(Path.Combine(dir, floor.FloorId + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
        }

        [Fact]
        public void ExcelReportHasTheSheetsOfEachFloor()
        {
            ProjectInfo project = NewProject();
            NPOIHelper.OutputSysImgFilePath = dir;
            SaveDiagrams(project);

            Run(() => NPOIHelper.ExprotProjectReport(project.AllFloor, project, "Report", dir));

            using (FileStream fs = File.OpenRead(Path.Combine(dir, "Report.xls")))
            {
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                string[] sheets = Enumerable.Range(0, workbook.NumberOfSheets).Select(i => workbook.GetSheetName(i)).ToArray();
                Assert.Equal(14, sheets.Length);
                Assert.Contains("F1-Proposal", sheets);
                Assert.Contains("F2-Diagram", sheets);
                ISheet cover = workbook.GetSheetAt(0);
                // ExcelReportvalue.projectNameRow and CoverCol
                Assert.Equal("ReportTest", cover.GetRow(19).GetCell(6).StringCellValue);
                ISheet proposal = workbook.GetSheet("F1-Proposal");
                string cells = string.Join("|", Enumerable.Range(0, proposal.LastRowNum + 1).Select(proposal.GetRow).Where(r => r != null)
                    .SelectMany(r => r.Cells).Select(c => c.ToString()));
                Assert.Contains("VO-120W/A", cells);
            }
        }
    
        [Fact]
        public void ExcelProposalSheetsPushTheLaterRowsDownForEachUnitRowPastTheTemplates()
        {
            ProjectInfo project = NewProject();
            NPOIHelper.OutputSysImgFilePath = dir;
            // the first floor's outdoor unit is a combination of three modules, each on its own row
            project.AllFloor[0].ViewODUSList[0].Components.AddRange(new[] { "VO-224W/A", "VO-280W/A", "VO-140N" });
            SaveDiagrams(project);

            Run(() => NPOIHelper.ExprotProjectReport(project.AllFloor, project, "Report", dir));

            using (FileStream fs = File.OpenRead(Path.Combine(dir, "Report.xls")))
            {
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                // The template's unit rows end at row 9 (ExcelReportvalue.iProposalRowStart 8) and its
                // controller rows start at row 22 (contralstatrtRow): each unit row past row 9 is inserted,
                // so the controllers stay 13 rows below the last unit row.
                Func<ISheet, string, int> rowOf = (sheet, model) => Enumerable.Range(0, sheet.LastRowNum + 1)
                    .Single(i => sheet.GetRow(i) != null && sheet.GetRow(i).GetCell(2) != null && sheet.GetRow(i).GetCell(2).ToString() == model);
                // the floor's sheet: three module rows (8 to 10) and the indoor model's row 11
                ISheet proposal = workbook.GetSheet("F1-Proposal");
                Assert.Equal(10, rowOf(proposal, "VO-140N"));
                Assert.Equal(11 + 13, rowOf(proposal, "RC-1"));
                // the project's sheet (the second): the modules and the other floor's outdoor unit
                // (rows 8 to 11), then the indoor model both floors share on row 12
                ISheet project2 = workbook.GetSheetAt(1);
                Assert.Equal(11, rowOf(project2, "VO-120W/A"));
                Assert.Equal(12 + 13, Math.Min(rowOf(project2, "RC-1"), rowOf(project2, "RC-2")));
            }
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void PartsListShowsTheChosenFloorsUnitsAndExportsThemToAWorkbook()
        {
            ProjectInfo project = NewProject();
            using (VALVAFEN.Forms.FrmPartsList form = new VALVAFEN.Forms.FrmPartsList(project))
            {
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.DataGridView grid = Field<System.Windows.Forms.DataGridView>(form, "dvgparts");
                // The first floor is chosen: its one indoor unit with its remote controller.
                System.Windows.Forms.DataGridViewRow row = Assert.Single(grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>());
                Assert.Equal("VX-28D/A", row.Cells["Colidusmodel1"].Value.ToString());
                Assert.Equal("F1_IDU_1", row.Cells["SystemNum"].Value.ToString());
                Assert.Contains("RC-1", row.Cells["ColRemote"].Value.ToString());

                // What the export button writes to the file the user picks.
                System.Data.DataTable table = (System.Data.DataTable)form.GetType().GetMethod("Getdt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { grid });
                string file = Path.Combine(dir, "Parts.xls");
                NPOIHelper.Export(table, "配件清单", file);
                using (FileStream fs = File.OpenRead(file))
                {
                    ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    string cells = string.Join("|", Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                        .SelectMany(r => r.Cells).Select(c => c.ToString()));
                    Assert.Contains("配件清单", cells);
                    Assert.Contains("VX-28D/A", cells);
                    Assert.Contains("RC-1", cells);
                }
            }
        }

        [Fact]
        public void ParameterTableWritesTheTickedUnitsOfEachFloor()
        {
            ProjectInfo project = NewProject();
            // metric, as a project of area 1 is: the product data lists its attributes in metric units
            project.IsMetric = true;
            using (VALVAFEN.Forms.FrmParameterTable form = new VALVAFEN.Forms.FrmParameterTable(project.AllFloor, "Report", dir, true, false))
            {
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                // The user ticks the units to list.
                Field<VALVAFEN.ControlEx.DataGridViewEx>(form, "dvgIDUSModel").CheckAll = true;
                Field<VALVAFEN.ControlEx.DataGridViewEx>(form, "dvgODUSModel").CheckAll = true;
                Field<System.Windows.Forms.Button>(form, "btnExport").PerformClick();
                // its export's wait dialog gone, the dialog takes input again: Escape presses its 取消
                Assert.True(form.Enabled);
                form.GetType().GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { System.Windows.Forms.Keys.Escape });
                Assert.Equal(System.Windows.Forms.DialogResult.Cancel, form.DialogResult);
            }

            using (FileStream fs = File.OpenRead(Path.Combine(dir, "Report_Specifications.xls")))
            {
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                string[] sheets = Enumerable.Range(0, workbook.NumberOfSheets).Select(i => workbook.GetSheetName(i)).ToArray();
                Assert.Contains("F1_IDU_Specifications", sheets);
                Assert.Contains("F2_ODU_Specifications", sheets);
                // The units' attributes that the product data lists (AttibuteSeting), each with its value,
                // the model name first.
                foreach (string kind in new[] { "ODU", "IDU" })
                {
                    ISheet sheet = workbook.GetSheet("F1_" + kind + "_Specifications");
                    string cells = string.Join("|", Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                        .SelectMany(r => r.Cells).Select(c => c.ToString()).Where(c => c != ""));
                    Assert.Contains("Model|" + (kind == "ODU" ? "VO-120W/A" : "VX-28D/A"), cells);
                    Assert.Contains("Cooling capacity", cells);
                    Assert.Contains("Heating capacity", cells);
                }
            }
        }

        [Fact]
        public void ParameterTableTellsTheUserWhenItsFileCannotBeWritten()
        {
            ProjectInfo project = NewProject();
            project.IsMetric = true;
            // the workbook's and the document's names are taken by folders, so neither file can be written
            Directory.CreateDirectory(Path.Combine(dir, "Report_Specifications.xls"));
            Directory.CreateDirectory(Path.Combine(dir, "Report_Specifications.doc"));
            foreach (bool xls in new[] { true, false })
            {
                using (VALVAFEN.Forms.FrmParameterTable form = new VALVAFEN.Forms.FrmParameterTable(project.AllFloor, "Report", dir, xls, !xls))
                {
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    Field<VALVAFEN.ControlEx.DataGridViewEx>(form, "dvgIDUSModel").CheckAll = true;
                    Field<VALVAFEN.ControlEx.DataGridViewEx>(form, "dvgODUSModel").CheckAll = true;
                    List<string> shown = new List<string>();
                    using (FrmMainDriver.WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
                    {
                        shown.Add((string)f.GetType().GetField("msgbox_text", FrmMainDriver.Members).GetValue(f));
                        f.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }))
                    {
                        Field<System.Windows.Forms.Button>(form, "btnExport").PerformClick();
                    }
                    // the user is told why, and the dialog stays open for another try
                    Assert.Contains("Report_Specifications." + (xls ? "xls" : "doc"), Assert.Single(shown));
                    Assert.True(form.Enabled);
                    Assert.True(form.Visible);
                }
            }
        }
    }
}
