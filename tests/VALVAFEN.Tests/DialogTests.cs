/*
 * Exercises the settings and editing dialogs as a user would, but without input events. Each form
 * is created and shown under Xvfb, its private controls are reached through Field, its private
 * handlers are invoked through Click, and message boxes are closed by the timer in
 * AnsweringMessages. These helpers are internal, so DialogImportTests uses them too. Most tests
 * save through one dialog instance, open a new one and check that the value came back. Several
 * then undo what they changed, either through a data helper or by writing back the file bytes and
 * static settings they captured beforehand.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteVan;
using GarsaLin.Forms;
using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.Forms;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The dialogs' jobs as the menus open them: each dialog shown (under Xvfb), its controls set,
    /// its own handlers clicked, and what it saved read back by opening it again. Message boxes
    /// are answered from a timer on the same thread.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Instance members of any visibility, so private fields and handlers generated by the
        /// designer are found.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The dialogs open files at base directory + name (BaseForm reads LogoFrom.ico so), which
        /// needs the base directory to end in a separator, as it does for the program; the xunit
        /// domain's base has none, so one is added (Mono keeps the setup behind this property).
        /// </summary>
        static DialogTests()
        {
            // The type initializer runs once, before the first test here and before
            // DialogImportTests first calls into this class; the property is non-public, so it is
            // read by reflection.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            // A separator is appended only when missing, e.g. /build/bin becomes /build/bin/ and
            // /build/bin/ stays as it is.
            if (!setup.ApplicationBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                setup.ApplicationBase += Path.DirectorySeparatorChar;
            }
        }

        internal static object Field(object owner, string name)
        {
            // GetField gives null for a misspelled name, so a wrong name shows up as a
            // NullReferenceException here; callers cast the value to the control type they expect.
            return owner.GetType().GetField(name, Members).GetValue(owner);
        }

        internal static void Click(object owner, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty; an exception thrown inside a handler
            // reaches the test wrapped in TargetInvocationException.
            owner.GetType().GetMethod(handler, Members).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Answers every message box shown while the action runs, and counts them.
        /// </summary>
        internal static int AnsweringMessages(Action action)
        {
            int count = 0;
            // A Windows Forms timer ticks on the thread that pumps messages, which is this one; a
            // message box's modal loop keeps pumping, so the tick runs while the action is blocked
            // inside it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open-forms list is copied first, because answering a box closes it and
                // changes that collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only modal forms of the type named MessageBoxForm are answered; other
                    // dialogs the action opens stay open.
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        count++;
                        // Setting DialogResult on a modal form ends its modal loop; every box gets
                        // OK.
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped in finally, so an action that throws cannot leave it
                // answering the boxes of a later test.
                timer.Stop();
                timer.Dispose();
            }
            // E.g. a refused registration shows one box, so the count is 1.
            return count;
        }

        internal static T Open<T>() where T : Form, new()
        {
            // The new() constraint admits only forms with a parameterless constructor; FrmViewSet
            // and FrmGenerator are shown by hand in their tests.
            T frm = new T();
            frm.Show();
            // DoEvents runs the messages queued by Show, so Load has run before the test touches
            // controls.
            Application.DoEvents();
            return frm;
        }

        private static DataTable Grid(Form frm, string grid)
        {
            // The cast assumes the grid is bound directly to a DataTable.
            return (DataTable)((DataGridView)Field(frm, grid)).DataSource;
        }

        /// <summary>
        /// Adds a row to the dialog's grid table as a user fills a new grid line, then clicks OK.
        /// </summary>
        private static void AddAndSave(Form frm, string grid, Action<DataRow> fill)
        {
            // The row is added to the bound table, not through the grid, and the OK handler then
            // saves what the table holds.
            DataTable dt = Grid(frm, grid);
            DataRow row = dt.NewRow();
            fill(row);
            dt.Rows.Add(row);
            AnsweringMessages(() => Click(frm, "kbOK_Click"));
            // The form passed in is closed here, so callers open a new instance to read the
            // result.
            frm.Close();
        }

        [Fact]
        public void RegistrationRefusesAWrongCode()
        {
            FrmRegister frm = Open<FrmRegister>();
            ((TextBox)Field(frm, "txtRNum")).Text = "1234-5678-9ABC";
            // A wrong code must produce exactly one message box.
            int messages = AnsweringMessages(() => Click(frm, "btnReg_Click"));
            Assert.Equal(1, messages);
            // The dialog must not end with Yes, and the registration flag stays false.
            Assert.NotEqual(DialogResult.Yes, frm.DialogResult);
            Assert.False(LocalSetting.IsRegister);
            frm.Close();
        }

        [Fact]
        public void UpkeepCellsTakeTheKeysOfTheirColumns()
        {
            FrmCentralControl frm = Open<FrmCentralControl>();
            DataGridView dgv = (DataGridView)Field(frm, "dgvHotWater");
            DataTable dt = Grid(frm, "dgvHotWater");
            dt.Rows.Add(dt.NewRow());
            // The new row's MaxIdusCount cell is made current before the key handler is called.
            dgv.CurrentCell = dgv.Rows[dt.Rows.Count - 1].Cells["MaxIdusCount"];
            MethodInfo keyPress = frm.GetType().GetMethod("TextBoxDec_KeyPress", Members);
            KeyPressEventArgs letter = new KeyPressEventArgs('a');
            KeyPressEventArgs digit = new KeyPressEventArgs('7');
            keyPress.Invoke(frm, new object[] { null, letter });
            keyPress.Invoke(frm, new object[] { null, digit });
            // Handled true means the letter is refused; the digit passes.
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);
            frm.Close();

            // 水容量: "7.5" typed as 用水量默认值 passes its key filter and is saved as 7.5
            FrmWaterContent water = Open<FrmWaterContent>();
            dgv = (DataGridView)Field(water, "dgvHotWater");
            dgv.CurrentCell = dgv.Rows[0].Cells["WaterContent"];
            keyPress = water.GetType().GetMethod("TextBoxDec_KeyPress", Members);
            // Each character of "7.5" goes through the key handler and is kept only if not
            // Handled, so typed is "7.5" when the point passes and "75" when it does not.
            string typed = new string("7.5".Where(c =>
            {
                KeyPressEventArgs key = new KeyPressEventArgs(c);
                keyPress.Invoke(water, new object[] { null, key });
                return !key.Handled;
            }).ToArray());
            // Written into the table, as the grid does when the cell is left.
            Grid(water, "dgvHotWater").Rows[0]["WaterContent"] = typed;
            AnsweringMessages(() => Click(water, "kbOK_Click"));
            water.Close();
            FrmWaterContent again = Open<FrmWaterContent>();
            // A new dialog reads the saved value back, compared to three decimal places.
            Assert.Equal(7.5, Convert.ToDouble(Grid(again, "dgvHotWater").Rows[0]["WaterContent"]), 3);
            // 建筑类型 shows the building type's name, not its id
            Assert.Contains(((DataGridView)Field(again, "dgvHotWater")).Rows[0].Cells["BuildingTypeId"].FormattedValue, new[] { "住宅", "Residence" });
            again.Close();
        }

        [Fact]
        public void HeatingMatchCoefficientIsAddedEditedAndShownAgain()
        {
            // DistributionRate 135 identifies the added row in the steps below.
            AddAndSave(Open<FrmHeatingMatchCoefficient>(), "dgvHeatingMatchCoefficient", r =>
            {
                r["DistributionRate"] = 135;
                r["Odoor_WBT"] = 6;
                r["InDBT"] = 20;
                r["TC"] = 0.91;
                r["PI"] = 0.95;
            });
            FrmHeatingMatchCoefficient edit = Open<FrmHeatingMatchCoefficient>();
            // Single also fails if an earlier run left a second row with rate 135.
            Grid(edit, "dgvHeatingMatchCoefficient").Select("DistributionRate = 135").Single()["TC"] = 0.93;
            AnsweringMessages(() => Click(edit, "kbOK_Click"));
            edit.Close();

            FrmHeatingMatchCoefficient again = Open<FrmHeatingMatchCoefficient>();
            DataRow saved = Grid(again, "dgvHeatingMatchCoefficient").Select("DistributionRate = 135").Single();
            Assert.Equal(0.93, Convert.ToDouble(saved["TC"]), 3);
            again.Close();
            // The row is removed by its ID afterwards, and Delete must report success.
            Assert.True(HeatingMatchCoefficientHelper.Delete(Convert.ToInt32(saved["ID"])));
        }

        [Fact]
        public void CalculateParameterRowIsDeletedOnOK()
        {
            // A random value, so the filter below finds only the row added by this run.
            string value = new Random().Next(1000, 9999).ToString();
            FrmCalculateParameter frm = Open<FrmCalculateParameter>();
            // The dialog's private Type is copied into ParaType, so the new row belongs to the
            // type the dialog shows.
            string type = (string)Field(frm, "Type");
            AddAndSave(frm, "dgvCalculateParameter", r =>
            {
                r["ParaValue"] = value;
                r["ParaRangeMin"] = "0";
                r["ParaRangeMax"] = "30";
                r["ParaType"] = type;
                r["CalculateValue"] = "0.5";
            });
            FrmCalculateParameter edit = Open<FrmCalculateParameter>();
            // DataRow.Delete only marks the row, and the OK handler must remove it from storage.
            Grid(edit, "dgvCalculateParameter").Select("ParaValue = '" + value + "'").Single().Delete();
            AnsweringMessages(() => Click(edit, "kbOK_Click"));
            edit.Close();

            Assert.Empty(CalculateParameterHelper.GetAll().Select("ParaValue = '" + value + "'"));
        }

        [Fact]
        public void RoomNameTickedAloneInTheOtherGroupStaysTickedWhenSavedAndOpenedAgain()
        {
            // The public fields of ViewSetting are read with a null target, i.e. as static values,
            // so they can be restored after the test.
            FieldInfo[] flags = typeof(ViewSetting).GetFields();
            object[] given = flags.Select(f => f.GetValue(null)).ToArray();
            try
            {
                // The constructor needs a ProjectInfo, so Open cannot be used.
                FrmViewSet frm = new FrmViewSet(new VALVAFEN.Project.ProjectInfo());
                frm.Show();
                Application.DoEvents();
                ((CheckBox)Field(frm, "ckbOtherAllCheck")).Checked = false;
                ((CheckBox)Field(frm, "roomNameCB")).Checked = true;
                // The click is not wrapped in AnsweringMessages, so saving must show no message
                // box.
                Click(frm, "kbOK_Click");
                frm.Close();

                frm = new FrmViewSet(new VALVAFEN.Project.ProjectInfo());
                frm.Show();
                Application.DoEvents();
                Assert.False(((CheckBox)Field(frm, "ckbOtherAllCheck")).Checked);
                Assert.True(((CheckBox)Field(frm, "roomNameCB")).Checked);
                // Ticking roomNameCB alone must not tick the group's other boxes, e.g.
                // ckb_PartsMark.
                Assert.False(((CheckBox)Field(frm, "ckb_PartsMark")).Checked);
                frm.Close();
            }
            finally
            {
                // Each field gets its captured value back, and Save persists them.
                for (int i = 0; i < flags.Length; i++) flags[i].SetValue(null, given[i]);
                ViewSetting.Save();
            }
        }

        [Fact]
        public void KitModelEditedOnlyInItsNameIsSaved()
        {
            FrmKITModel frm = Open<FrmKITModel>();
            // The first row's ID and Model are kept to find the row and restore the name later.
            DataRow row = Grid(frm, "dataGridViewEx1").Rows[0];
            int id = Convert.ToInt32(row["ID"]);
            string model = row["Model"].ToString();
            // Only the name changes, e.g. "M1" becomes "M1-B".
            row["Model"] = model + "-B";
            AnsweringMessages(() => Click(frm, "kbOK_Click"));
            frm.Close();

            frm = Open<FrmKITModel>();
            // The filter quotes the ID, and Single requires exactly one match.
            row = Grid(frm, "dataGridViewEx1").Select("ID = '" + id + "'").Single();
            Assert.Equal(model + "-B", row["Model"]);
            // The original name is saved back before the test ends.
            row["Model"] = model;
            AnsweringMessages(() => Click(frm, "kbOK_Click"));
            frm.Close();
        }

        [Fact]
        public void GeneratorRefusesAPipeOfNoLength()
        {
            // The length the unit must keep when the dialog refuses the input.
            GeneratorUnti unit = new GeneratorUnti { PipingLength = 5 };
            VALVAFEN.Room.Floor floor = new VALVAFEN.Room.Floor();
            floor.GeneratorUntiList.Add(unit);
            FrmGenerator frm = new FrmGenerator(new VALVAFEN.Project.ProjectInfo(), floor, unit, null);
            frm.Show();
            Application.DoEvents();
            ((TextBox)Field(frm, "txtBranchLength")).Text = "0";
            // This dialog's handler is spelled KbOK_Click.
            int messages = AnsweringMessages(() => Click(frm, "KbOK_Click"));
            Assert.Equal(1, messages);
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            // The refused dialog leaves the unit's length at 5.
            Assert.Equal(5, floor.GeneratorUntiList.Single().PipingLength);
            frm.Close();
        }

        [Fact]
        public void ImportedIconPutsAShortcutToTheProgramOnTheDesktop()
        {
            // the desktop (Mono reads XDG_DESKTOP_DIR) and the icon in a folder of this run's own
            string desktop = Path.Combine(Path.GetTempPath(), "valvafen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(desktop);
            // BaseDirectory + name relies on the separator appended in the type initializer.
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "LOGO.ico", Path.Combine(desktop, "icon.ico"));
            // The variable is cleared again in finally, so later tests see the usual desktop.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            try
            {
                FrmInterfaceSet frm = Open<FrmInterfaceSet>();
                // the icon shown, as a user sees it: the box reads its file in the background, and the import writes over it
                PictureBox logo = (PictureBox)Field(frm, "ApplicationLogo");
                // Waits at most 100 × 20 ms, about two seconds, for the image to differ from
                // InitialImage, pumping events so the background load can finish.
                for (int i = 0; i < 100 && logo.Image == logo.InitialImage; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                ((TextBox)Field(frm, "txt_path1")).Text = Path.Combine(desktop, "icon.ico");
                // The import must finish without any message box.
                Assert.Equal(0, AnsweringMessages(() => Click(frm, "btnImpotrt1_Click")));
                frm.Close();
                // The shortcut file is read back, and its target must be a file that exists.
                var shortcut = (IWshRuntimeLibrary.IWshShortcut)new IWshRuntimeLibrary.WshShell().CreateShortcut(Path.Combine(desktop, "VRF Selector.lnk"));
                // The target path is given as the failure message.
                Assert.True(File.Exists(shortcut.TargetPath), shortcut.TargetPath);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
                // The run's folder, with the icon and shortcut, is deleted.
                Directory.Delete(desktop, true);
            }
        }

        [Fact]
        public void CheckedFlagOfTheImportSettingsStaysCheckedWhenSavedAndOpenedAgain()
        {
            string file = Path.Combine(Application.StartupPath, "xml", "IDUSParameter.xml");
            // The file's bytes are kept and written back in finally, whatever the test saves.
            byte[] given = File.ReadAllBytes(file);
            try
            {
                FrmXmlConfig frm = Open<FrmXmlConfig>();
                // The first row's flag is set as the grid's checkbox would set it.
                Grid(frm, "dataGridViewEx1").Rows[0]["flag"] = true;
                AnsweringMessages(() => Click(frm, "kbOK_Click"));
                frm.Close();

                frm = Open<FrmXmlConfig>();
                // The flag comes back as the text "True", not as a bool.
                Assert.Equal("True", Grid(frm, "dataGridViewEx1").Rows[0]["flag"]);
                frm.Close();
            }
            finally
            {
                File.WriteAllBytes(file, given);
            }
        }

        [Fact]
        public void RowDeletedInTheImportSettingsStaysDeletedWhenSavedAndOpenedAgain()
        {
            string file = Path.Combine(Application.StartupPath, "xml", "IDUSParameter.xml");
            byte[] given = File.ReadAllBytes(file);
            try
            {
                FrmXmlConfig frm = Open<FrmXmlConfig>();
                DataRow row = Grid(frm, "dataGridViewEx1").Rows[0];
                // The name is read before Delete, because a deleted row's current values can no
                // longer be read.
                string name = row["colName"].ToString();
                row.Delete();
                AnsweringMessages(() => Click(frm, "kbOK_Click"));
                frm.Close();

                frm = Open<FrmXmlConfig>();
                // No row may carry the deleted name after reopening.
                Assert.DoesNotContain(Grid(frm, "dataGridViewEx1").Rows.Cast<DataRow>(), r => r["colName"].ToString() == name);
                frm.Close();
            }
            finally
            {
                File.WriteAllBytes(file, given);
            }
        }

        [Fact]
        public void EnglishTextEditedInTheLanguageGridIsSavedAndShownAgain()
        {
            string file = Path.Combine(Application.StartupPath, "Language", "lang-en.xml");
            string zh = Path.Combine(Application.StartupPath, "Language", "lang-zh.xml");
            byte[] given = File.ReadAllBytes(file);
            // Both language files and the selected language are captured and restored in finally.
            byte[] givenZh = File.ReadAllBytes(zh);
            string language = LocalSetting.SettingPar.Language;
            // The Chinese language is selected while the English column is edited.
            LocalSetting.SettingPar.Language = "lang-zh";
            try
            {
                FrmLanguage frm = Open<FrmLanguage>();
                Grid(frm, "dgvlangeuage").Rows[0]["English"] = "Project (edited)";
                // Saving shows exactly one message box.
                Assert.Equal(1, AnsweringMessages(() => Click(frm, "kbOK_Click")));
                frm.Close();

                frm = Open<FrmLanguage>();
                // A new dialog shows the edited English text in the first row.
                Assert.Equal("Project (edited)", Grid(frm, "dgvlangeuage").Rows[0]["English"]);
                frm.Close();
            }
            finally
            {
                LocalSetting.SettingPar.Language = language;
                File.WriteAllBytes(file, given);
                File.WriteAllBytes(zh, givenZh);
            }
        }
    }
}
