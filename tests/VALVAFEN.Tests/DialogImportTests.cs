/*
 * Drives the parameter-import dialogs end to end. Each test writes an .xls workbook with NPOI into
 * the temp folder, opens the dialog, sets its txt_path box to that file or folder, invokes the
 * import handler by reflection through DialogTests while message boxes are answered, and then
 * reads the stored rows back through the data helpers. WriteSheet builds single-sheet files, and
 * WriteFolder wraps it to lay out the row-map files that the folder import reads. Import runs that
 * folder import and returns its success label. Tests that overwrite whole shared tables take a
 * snapshot first and put it back in a finally block, and some others keep their rows apart by a
 * random capacity or a GUID-based mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AlteVan;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VALVAFEN.Forms;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// Parameter import from an Excel file made with NPOI, through the import dialog as the menu
    /// opens it (under Xvfb).
    /// </summary>
    public class DialogImportTests
    {
        /// <summary>
        /// An .xls file whose sheet "数据" holds the lines as text cells; an empty text leaves the
        /// cell out.
        /// </summary>
        private static string WriteSheet(string name, string[][] lines)
        {
            // The file goes straight into the temp folder, so a name with a folder part, as
            // WriteFolder passes, puts it in that subfolder; File.Create below overwrites a file
            // left under the same name.
            string path = Path.Combine(Path.GetTempPath(), name + ".xls");
            // HSSFWorkbook writes the binary .xls format that the extension above names.
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("数据");
            // Row i of the sheet is lines[i], so the first array is the sheet's first row; an
            // empty array still creates the row, but with no cells.
            for (int i = 0; i < lines.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < lines[i].Length; j++)
                {
                    // Every cell is written as a string, numbers such as "0.97" included, so the
                    // import reads text cells; { "H", "", "50" } stores cells 0 and 2 only.
                    if (lines[i][j] != "") row.CreateCell(j).SetCellValue(lines[i][j]);
                }
            }
            // The stream is closed before the path is returned, so the whole workbook is on disk
            // when a dialog opens it.
            using (FileStream fs = File.Create(path))
            {
                book.Write(fs);
            }
            return path;
        }

        [Fact]
        public void FallHeightCoefficientsAreImportedFromExcel()
        {
            // A capacity of its own for each run, so rows left by an earlier run cannot pass for it.
            string capacity = new Random().Next(1000, 9999).ToString();
            // The first row puts pipe lengths 10 and 50 beside the H label, the second row gives
            // the capacity with its kW suffix, and each later row gives a fall height and one
            // coefficient per pipe length; two heights times two lengths give the four rows
            // asserted below.
            string path = WriteSheet("fallheight", new[]
            {
                new[] { "H", "10", "50" },
                new[] { capacity + "kW", "", "" },
                new[] { "0", "1", "0.97" },
                new[] { "10", "0.98", "0.95" }
            });
            // Open shows the form and pumps events, so its load handlers have run before the path
            // is set.
            FrmEcelxImport frm = DialogTests.Open<FrmEcelxImport>();
            ((TextBox)DialogTests.Field(frm, "txt_path")).Text = path;
            // The handler runs on this thread; any message box it shows is closed by the timer, so
            // the call returns.
            DialogTests.AnsweringMessages(() => DialogTests.Click(frm, "btnImport_Click"));
            frm.Close();

            // Stored capacities are matched with a bar on each side and without the suffix, so
            // "4321kW" in the sheet is looked up as "|4321|".
            var rows = CoolingFallHeightCoefficienHelper.GetDataByType(0).AsEnumerable()
                .Where(r => r["Capacity"].ToString() == "|" + capacity + "|").ToList();
            Assert.Equal(4, rows.Count);
            // Fall height 10 with pipe length 50 is the sheet's last cell, 0.95, compared to three
            // decimal places.
            Assert.Equal(0.95, rows.Single(r => Convert.ToDouble(r["FallHeight"]) == 10 && Convert.ToDouble(r["PipeLength"]) == 50).Field<double>("Coefficien"), 3);
        }

        [Fact]
        public void ImportingACapacityKeepsTheRowsOfACapacityWhoseDigitsHoldIt()
        {
            // As 8 inside 18: the larger capacity is stored first, then the smaller one imported.
            string capacity = new Random().Next(100, 999).ToString();
            // With capacity 345, "1345" is imported first and "345" second, each from its own file
            // through a fresh dialog.
            foreach (string imported in new[] { "1" + capacity, capacity })
            {
                // The file name carries the imported value, so the second file does not overwrite
                // the first.
                string path = WriteSheet("fallheight-" + imported, new[]
                {
                    new[] { "H", "10", "50" },
                    new[] { imported + "kW", "", "" },
                    new[] { "0", "1", "0.97" }
                });
                FrmEcelxImport frm = DialogTests.Open<FrmEcelxImport>();
                ((TextBox)DialogTests.Field(frm, "txt_path")).Text = path;
                DialogTests.AnsweringMessages(() => DialogTests.Click(frm, "btnImport_Click"));
                frm.Close();
            }

            // Only the larger capacity's rows are counted; one fall height times two pipe lengths
            // gives 2, so 2 shows that importing 345 left the rows of 1345 in place.
            var rows = CoolingFallHeightCoefficienHelper.GetDataByType(0).AsEnumerable()
                .Where(r => r["Capacity"].ToString() == "|1" + capacity + "|").ToList();
            Assert.Equal(2, rows.Count);
        }

        /// <summary>
        /// 显热比's 导入 of a workbook whose sheet 系列一 holds a title row, a row the import skips
        /// and one row of the capacity given; with a second sheet 系列二 that holds its title row only.
        /// </summary>
        private static void ImportSensibleHeat(double capacity, bool titleOnlySheet)
        {
            // A GUID in the name gives each call a new file.
            string path = Path.Combine(Path.GetTempPath(), "sensibleheat-" + Guid.NewGuid().ToString("N") + ".xls");
            HSSFWorkbook book = new HSSFWorkbook();
            // With titleOnlySheet, 系列二 is created after 系列一, so the sheet holding only a title is
            // read after the good one.
            foreach (string name in titleOnlySheet ? new[] { "系列一", "系列二" } : new[] { "系列一" })
            {
                ISheet sheet = book.CreateSheet(name);
                // 系列一 gets rows 0 to 2, and 系列二 gets only row 0.
                for (int i = 0; i < (name == "系列一" ? 3 : 1); i++)
                {
                    IRow row = sheet.CreateRow(i);
                    for (int j = 0; j < 18; j++)
                    {
                        // Row 0 holds the titles C0 to C17; data rows put the capacity in column
                        // 0, 35 in column 2 and 0.9 in each other of the 18 columns, so any field
                        // read from those columns comes back as 0.9.
                        if (i == 0) row.CreateCell(j).SetCellValue("C" + j);
                        else row.CreateCell(j).SetCellValue(j == 0 ? capacity : j == 2 ? 35 : 0.9);
                    }
                }
            }
            using (FileStream fs = File.Create(path))
            {
                book.Write(fs);
            }
            // The dialog is driven the same way as the Excel import above: path set, import
            // clicked, messages answered, form closed.
            FrmSensibleheatofCool frm = DialogTests.Open<FrmSensibleheatofCool>();
            ((TextBox)DialogTests.Field(frm, "txt_path")).Text = path;
            DialogTests.AnsweringMessages(() => DialogTests.Click(frm, "btnImport_Click"));
            frm.Close();
        }

        [Fact]
        public void SensibleHeatCoefficientsAreImportedAndStayAsTheyWereWhenALaterSheetFails()
        {
            // The serial-1 rows as they stood before the test, put back in the finally block.
            db5DataSet.CoefficientSHDataTable given = CoefficientSHHelper.GetDataBySerial("1");
            // Each stored serial-1 row as capacity/InDBT_20, e.g. "99.5/0.9".
            Func<string[]> group = () => CoefficientSHHelper.GetDataBySerial("1").Select(r => r.Capacity + "/" + r.InDBT_20).ToArray();
            try
            {
                // a whole sheet: its rows replace those of 系列一
                ImportSensibleHeat(99.5, false);
                // There is one entry although the sheet holds two data rows, because the import
                // skips the first of them.
                Assert.Equal(new[] { "99.5/0.9" }, group());
                // 系列二's sheet throws, so 系列一 keeps what it held
                ImportSensibleHeat(77.5, true);
                // 77.5 must not appear: the failure on 系列二 leaves 系列一 as the first import left it.
                Assert.Equal(new[] { "99.5/0.9" }, group());
            }
            finally
            {
                // Whatever the test stored is cleared, then the snapshot is inserted again.
                CoefficientSHHelper.DeleteBySerial("1");
                foreach (db5DataSet.CoefficientSHRow row in given)
                {
                    // Each saved row's values are copied into a new row built by a fresh table,
                    // and that new row is what Insert receives.
                    db5DataSet.CoefficientSHRow copy = new db5DataSet.CoefficientSHDataTable().NewCoefficientSHRow();
                    copy.ItemArray = row.ItemArray;
                    CoefficientSHHelper.Insert(copy);
                }
            }
        }

        /// <summary>
        /// A folder holding one file laid out as the row maps (xml/IDUSParameter.xml,
        /// ODUSParameter.xml and their _Inch forms) read it: a row label in its third column, a
        /// unit a column from the seventh on, the header in the fourth row.
        /// </summary>
        private static string WriteFolder(string file, string[][] values)
        {
            // A GUID-named folder is empty at first, so it holds only the file written here and
            // any the caller adds.
            string folder = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Three empty rows come first, then the header row at index 3, with its labels in
            // columns 2 to 7 and A and B over the two unit columns.
            var lines = new List<string[]> { new string[0], new string[0], new string[0], new[] { "", "", "No", "Item", "ESP", "Unit", "A", "B" } };
            foreach (string[] v in values)
            {
                // Each triple v becomes a row with v[0] as the label in column 2 and v[1] and v[2]
                // as the two units in columns 6 and 7; the empty strings between them add no
                // cells.
                lines.Add(new[] { "", "", v[0], "", "", "", v[1], v[2] });
            }
            // WriteSheet joins its name onto the temp path, and the folder lies in the temp path,
            // so the folder's last part plus the file name writes the workbook inside it, e.g.
            // import-<guid>/ZQO-ODU.xls.
            WriteSheet(Path.Combine(Path.GetFileName(folder), file), lines.ToArray());
            return folder;
        }

        /// <summary>
        /// 老方法's 导入 on the folder for the unit (rad_idus, rad_odus) and unit system
        /// (Rad_Metric, rad_Inch) chosen; gives the count of files stored.
        /// </summary>
        private static string Import(string folder, string unit, string system)
        {
            // Both radio buttons are set before the path, and the import reads all of them when
            // clicked.
            FrmParameterImport frm = DialogTests.Open<FrmParameterImport>();
            ((RadioButton)DialogTests.Field(frm, unit)).Checked = true;
            ((RadioButton)DialogTests.Field(frm, system)).Checked = true;
            ((TextBox)DialogTests.Field(frm, "txt_path")).Text = folder;
            // This dialog's handler is spelled bntImport_Click.
            DialogTests.AnsweringMessages(() => DialogTests.Click(frm, "bntImport_Click"));
            // The label is read before Close, while the form still holds the count.
            string stored = ((Label)DialogTests.Field(frm, "lbSuccessCount")).Text;
            frm.Close();
            return stored;
        }

        [Fact]
        public void IndoorUnitsAreImportedFromAFolderForTheAreasOfTheFileName()
        {
            // The series and areas come from the file name.
            string folder = WriteFolder("ZQ-[1;2]IDU", new[] { new[] { "1", "ZQ", "ZQ" }, new[] { "3", "ZQ-KT28", "ZQ-KT56" },
                new[] { "4", "Heat Pump", "Heat Pump" }, new[] { "6", "2.8", "5.6" }, new[] { "7", "3.2", "6.3" }, new[] { "27", "50", "50" },
                new[] { "32", "33", "38" } });
            // "1" means the one file in the folder was stored.
            Assert.Equal("1", Import(folder, "rad_idus", "Rad_Metric"));
            // The file name lists areas 1 and 2, so each area must return the same two units.
            foreach (string area in new[] { "1", "2" })
            {
                var units = IDUSHelper.GetIDUSRowByRClassAndSeries(true, 1, "ZQ", area, 50, false);
                Assert.Equal(new[] { "ZQ-KT28", "ZQ-KT56" }, units.Select(p => p.Name));
                // units[1] is ZQ-KT56, and 5.6 is its value in the row labelled 6.
                Assert.Equal(5.6, units[1].CoolCap);
                // Class keeps the area list from the file name as written, "1;2".
                Assert.Equal("1;2", units[1].Class);
            }

            // 英制: into idus_im, whose row an area-2 project in 英制 reads for the unit's parameters
            // (View_Common.GetACAttibute reads each AttibuteSeting name of type 0).
            Assert.Equal("1", Import(folder, "rad_idus", "rad_Inch"));
            // The unit is looked up by name, by the value 50 from the row labelled 27, and by 5.6;
            // Noise 38.0 is its value in the row labelled 32.
            var row = idus_imHelper.getidusByNameCap2("ZQ-KT56", "50", 5.6);
            Assert.Equal("ZQ-KT56", row["NameCustomer"]);
            Assert.Equal(38.0, row["Noise"]);
            Assert.Equal("1;2", row.Class);
        }

        [Fact]
        public void OutdoorUnitsAreImportedWithTheirPictureNames()
        {
            // The picture of each model, as 配置图片 (FrmodusImparameter) keeps it.
            OdusImportParameterHelper.AddToDB("ZQO-120W/A", "zqo120.png");
            // Both picture names are stored before the import so it can find one for each model.
            OdusImportParameterHelper.AddToDB("ZQO-224W/A", "zqo224.png");
            // One file, ZQO-ODU, with the series row, the model row and value rows for two outdoor
            // units.
            string folder = WriteFolder("ZQO-ODU", new[] { new[] { "1", "ZQO", "ZQO" }, new[] { "2", "ZQO-120W/A", "ZQO-224W/A" },
                new[] { "3", "Heat Pump", "Heat Pump" }, new[] { "7", "12", "22.4" }, new[] { "8", "14", "25" }, new[] { "25", "50", "50" } });

            // The metric import comes first and stores into the ODUS table.
            Assert.Equal("1", Import(folder, "rad_odus", "Rad_Metric"));
            var units = ODUSHelper.GetodusByseries("ZQO");
            Assert.Equal(new[] { "ZQO-120W/A", "ZQO-224W/A" }, units.Select(p => p.Name));
            // Each stored unit carries the picture name set for its model above.
            Assert.Equal(new[] { "zqo120.png", "zqo224.png" }, units.Select(p => p.Pic_Name));

            // The same folder, imported in 英制, goes into odus_im, where each unit is then looked
            // up by name.
            Assert.Equal("1", Import(folder, "rad_odus", "rad_Inch"));
            foreach (string n in new[] { "120", "224" })
            {
                var unit = odus_imHelper.getoudsByName("ZQO-" + n + "W/A");
                Assert.Equal("ZQO", unit.SeriesName);
                Assert.Equal("zqo" + n + ".png", unit.Pic_Name);
            }
        }

        [Fact]
        public void AnOutdoorFileWithAUnitThatCannotBeStoredIsCountedAsFailed()
        {
            // 配置图片 keeps ZQN-224W/A with no picture name (NULL, as .NET's grid saves a
            // cleared cell), so building that unit throws; ZQN-120W/A is stored.
            OdusImportParameterHelper.AddToDB("ZQN-120W/A", "zqn120.png");
            // ZQN-224W/A is stored with no picture name, which is the case this test provokes.
            OdusImportParameterHelper.AddToDB("ZQN-224W/A", null);
            string folder = WriteFolder("ZQN-ODU", new[] { new[] { "1", "ZQN", "ZQN" }, new[] { "2", "ZQN-120W/A", "ZQN-224W/A" },
                new[] { "3", "Heat Pump", "Heat Pump" }, new[] { "7", "12", "22.4" }, new[] { "8", "14", "25" }, new[] { "25", "50", "50" } });

            // "0" because the file counts as stored only when each of its units is; the unit
            // stored before the failing one stays, as the next assert shows.
            Assert.Equal("0", Import(folder, "rad_odus", "Rad_Metric"));
            Assert.Equal(new[] { "ZQN-120W/A" }, ODUSHelper.GetodusByseries("ZQN").Select(p => p.Name));
        }

        [Fact]
        public void AFileNameWithoutAHyphenIsCountedAsFailedAndTheOtherFilesAreImported()
        {
            OdusImportParameterHelper.AddToDB("ZQM-120W/A", "zqm120.png");
            OdusImportParameterHelper.AddToDB("ZQM-224W/A", "zqm224.png");
            string folder = WriteFolder("ZQM-ODU", new[] { new[] { "1", "ZQM", "ZQM" }, new[] { "2", "ZQM-120W/A", "ZQM-224W/A" },
                new[] { "3", "Heat Pump", "Heat Pump" }, new[] { "7", "12", "22.4" }, new[] { "8", "14", "25" }, new[] { "25", "50", "50" } });
            // A second file in the folder, whose name has no hyphen.
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "ZQM");

            // The dialog is opened here rather than through Import, so both labels can be read
            // before Close; the unit-system buttons are left as the dialog sets them.
            FrmParameterImport frm = DialogTests.Open<FrmParameterImport>();
            ((RadioButton)DialogTests.Field(frm, "rad_odus")).Checked = true;
            ((TextBox)DialogTests.Field(frm, "txt_path")).Text = folder;
            DialogTests.AnsweringMessages(() => DialogTests.Click(frm, "bntImport_Click"));
            Assert.Equal("1", ((Label)DialogTests.Field(frm, "lbSuccessCount")).Text);
            // The readme file is the one failure.
            Assert.Equal("1", ((Label)DialogTests.Field(frm, "lbFailCount")).Text);
            frm.Close();
            // The ZQM file is still imported in full.
            Assert.Equal(new[] { "ZQM-120W/A", "ZQM-224W/A" }, ODUSHelper.GetodusByseries("ZQM").Select(p => p.Name));
        }

        [Fact]
        public void OutdoorPicturesAreImportedAndStayAsTheyWereWhenASheetLacksTheModelColumn()
        {
            // The whole picture table as it stood before the test, restored in finally.
            db5DataSet.OdusImportParameterDataTable given = OdusImportParameterHelper.GetData();
            // Each row as model/picture, e.g. "ZQO-1a2b3c4dModel/p.png".
            Func<IEnumerable<DataRow>, string[]> names = rows => rows.Select(r => r["OdusName"] + "/" + r["PictureName"]).ToArray();
            // A GUID-based model prefix, so these rows cannot match ones already stored.
            string mark = "ZQO-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                // The first pass uses the headings Model and PicName, the second the grid's own
                // headings; the file and model names take heads[0].
                foreach (string[] heads in new[] { new[] { "Model", "PicName" }, new[] { "外机型号", "图片名称" } })
                {
                    // One model row sits under the headings, with the picture name p.png.
                    string path = WriteSheet(mark + heads[0], new[] { heads, new[] { mark + heads[0], "p.png" } });
                    FrmodusImparameter frm = DialogTests.Open<FrmodusImparameter>();
                    ((TextBox)DialogTests.Field(frm, "txt_path")).Text = path;
                    DialogTests.AnsweringMessages(() => DialogTests.Click(frm, "bntImport_Click"));
                    // the grid's headings in place of Model and PicName: the first row throws, and
                    // the stored rows and the grid stay those of the sheet imported before
                    Assert.Equal(new[] { mark + "Model/p.png" }, names(OdusImportParameterHelper.GetData()));
                    // The table still bound to the open dialog's grid must show the same single
                    // row.
                    Assert.Equal(new[] { mark + "Model/p.png" }, names(((DataTable)((DataGridView)DialogTests.Field(frm, "dvgODUSParameter")).DataSource).AsEnumerable()));
                    frm.Close();
                }
            }
            finally
            {
                // The table is cleared, then each saved pair is added back.
                OdusImportParameterHelper.Dataclear();
                foreach (db5DataSet.OdusImportParameterRow row in given)
                {
                    // A null picture name is restored as null rather than as an empty text.
                    OdusImportParameterHelper.AddToDB(row.OdusName, row.IsPictureNameNull() ? null : row.PictureName);
                }
            }
        }

        [Fact]
        public void GeneratorImportAddsGoodRowsAndRefusesABadOne()
        {
            // A GUID-based prefix for this run's generator names.
            string mark = "GEN-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Row A is valid, and row B has "fifty" in Freq.
            string path = WriteSheet(mark, new[]
            {
                new[] { "Name", "NameCustomer", "Type", "Freq", "IsCN" },
                new[] { mark + "A", mark + "A", "1", "50", "1" },
                new[] { mark + "B", mark + "B", "1", "fifty", "1" }
            });

            FrmHW_GeneratorImport frm = DialogTests.Open<FrmHW_GeneratorImport>();
            ((TextBox)DialogTests.Field(frm, "txt_path")).Text = path;
            DialogTests.AnsweringMessages(() => DialogTests.Click(frm, "btnImport_Click"));
            // One row stored and one refused.
            Assert.Equal("1", ((Label)DialogTests.Field(frm, "lbSuccessCount")).Text);
            Assert.Equal("1", ((Label)DialogTests.Field(frm, "lbFailCount")).Text);
            // Sheet rows are numbered from 1 with the heading as row 1, so row B is 3, and the
            // message goes on with its column: "3: Freq".
            Assert.StartsWith("3: Freq", ((TextBox)DialogTests.Field(frm, "txtShow")).Text);
            frm.Close();

            // Only the rows carrying this run's mark are checked.
            var added = HW_GeneratorHelper.GetAll().Where(p => p.Name.StartsWith(mark)).ToList();
            Assert.Equal(mark + "A", added.Single().Name);
            // The text "50" from the sheet is stored as the number 50.0.
            Assert.Equal(50.0, added.Single().Freq);
        }
    }
}
