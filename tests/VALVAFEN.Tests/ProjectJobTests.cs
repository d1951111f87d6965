/*
 * Tests that drive the main window's project and system menus the way a user would, by invoking
 * FrmMain's private handlers through FrmMainDriver's reflection helpers. Each modal dialog's
 * answers are registered with WhenShown before the click that opens it, and the handler then fills
 * its fields and presses its buttons. The results are checked both on the in-memory ProjectInfo
 * and on the file written by FileMag. Files and folders use GUID-named temporary paths and are
 * deleted in finally blocks. The auto-save test also puts AutoSaveSetting's static fields back to
 * their empty state there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Forms;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;
using static VALVAFEN.Tests.FrmMainDriver;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// Projects and systems from the main window's menus: a new project through the
    /// settings wizard, saved to a file; the automatic backup's settings; a system added.
    /// </summary>
    public class ProjectJobTests
    {
        /// <summary>
        /// Answers the next message box with OK and keeps its text.
        /// </summary>
        private static void AnswerMessageBoxKeepingText(List<string> texts)
        {
            // The box is matched by its type name and its text is read from the private
            // msgbox_text field; setting DialogResult to OK then closes the modal box.
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                texts.Add((string)f.GetType().GetField("msgbox_text", Members).GetValue(f));
                f.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// Reads the wizard's private page counter. The first page is 1, as the refused first Next
        /// in the wizard test shows.
        /// </summary>
        private static int Page(FrmProjectSetting wizard)
        {
            return (int)Field(wizard, "pageIndex");
        }

        /// <summary>
        /// 项目 > 新建项目: the wizard's pages filled with its defaults and a name, then finished.
        /// </summary>
        private static ProjectInfo NewProject(FrmMain frm, string name)
        {
            // Two Next clicks pass the first two pages on their defaults and Ok finishes. The
            // created project is read from currProject once the menu handler returns.
            WhenShown<FrmProjectSetting>(f =>
            {
                ((Control)Field(f, "txtProjectName")).Text = name;
                Click(f, "btnDown_Click");
                Click(f, "btnDown_Click");
                Click(f, "btnOk_Click");
            });
            Click(frm, "kcmProjectNew_Click");
            return (ProjectInfo)Field(frm, "currProject");
        }

        [Fact]
        public void NewProjectThroughTheWizardHasItsSystemInTheTree()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = NewProject(frm, "PJ");
                Assert.Equal("PJ", project.ProjectName);
                Assert.True(project.IsDrawProject);
                Floor system = Assert.Single(project.AllFloor);
                Assert.Equal("System1", system.FloorName);
                Assert.Same(system, Field(frm, "currChooseFloor"));
                // The outdoor unit's system number is the system name with "_Odac" appended.
                Assert.Equal("System1_Odac", Assert.Single(system.ODACUnitList).SystemNum);
                // the wizard's room count (1) gives rooms that have a size on the drawing area
                RoomUnit room = Assert.Single(system.AllRoomUnit);
                Assert.True(room.lengthA > 0 && room.lengthB > 0);
                Assert.True(((Control)Field(frm, "panel1")).Visible);
                TreeView tree = (TreeView)Field(frm, "ktvProjectInfo");
                Assert.Equal("PJ", tree.Nodes[0].Text);
                Assert.Equal("System1", Assert.Single(tree.Nodes[0].Nodes.Cast<TreeNode>()).Text);
            }
        }

        [Fact]
        public void WizardStaysOnItsPageWithoutANameWithTooManyRoomsOrAConditionOutOfRange()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                // the page after each Next, and the messages of the refusals
                List<int> pages = new List<int>();
                List<string> messages = new List<string>();
                // Each Next is followed by recording the page reached, and each refusal's message
                // box is answered. Expected pages are 1, 2, 2, 2: a blank name keeps page 1, a
                // name moves on to 2, 81 rooms stays on 2, and a dry bulb of 40 stays on 2.
                WhenShown<FrmProjectSetting>(f =>
                {
                    ((Control)Field(f, "txtProjectName")).Text = "";
                    AnswerMessageBoxKeepingText(messages);
                    Click(f, "btnDown_Click");
                    pages.Add(Page(f));

                    ((Control)Field(f, "txtProjectName")).Text = "PJ";
                    Click(f, "btnDown_Click");
                    pages.Add(Page(f));
                    Control rooms = (Control)Field(f, "txt_RoomNumber");
                    // 81 is one more than the 80 that message 6035 names as the limit.
                    rooms.Text = "81";
                    AnswerMessageBoxKeepingText(messages);
                    Click(f, "btnDown_Click");
                    pages.Add(Page(f));

                    // the cooling indoor dry bulb of the sample design conditions lies in 16..32
                    rooms.Text = "1";
                    NumericUpDown dryBulb = (NumericUpDown)Field(f, "txtInDBT_Cool");
                    dryBulb.Value = 40;
                    AnswerMessageBoxKeepingText(messages);
                    Click(f, "btnDown_Click");
                    pages.Add(Page(f));
                    // Cancelling closes the wizard, so no project is created and currProject stays
                    // null.
                    f.DialogResult = DialogResult.Cancel;
                });
                Click(frm, "kcmProjectNew_Click");
                Assert.Equal(new[] { 1, 2, 2, 2 }, pages.ToArray());
                Assert.Equal(3, messages.Count);
                Assert.Equal(VALVAFEN.Comm.Localization.GetShonMsg("6002"), messages[0]);
                Assert.Equal(VALVAFEN.Comm.Localization.GetShonMsg("6035") + "80", messages[1]);
                Assert.StartsWith(string.Format(VALVAFEN.Comm.Localization.GetShonMsg("6036"), 16, 32), messages[2]);
                Assert.Null(Field(frm, "currProject"));
            }
        }

        [Fact]
        public void ProjectIsSavedToTheFileTheUserNames()
        {
            // A GUID in the name keeps runs apart; the finally deletes the file even when an
            // assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "valvafen-" + Guid.NewGuid().ToString("N") + ".ghs");
            try
            {
                using (FrmMain frm = OpenMainWindow())
                {
                    ProjectInfo project = OpenProject(frm);
                    // The save dialog's answer is set before the save click that shows it.
                    AnswerSaveFileDialog(file);
                    Click(frm, "kcmProjectSave_Click");

                    // The file is read back through FileMag so that what was written is checked,
                    // not the open project.
                    ProjectInfo saved = FileMag.OpenProject(file);
                    Assert.Equal("P1", saved.ProjectName);
                    Assert.Equal(project.AllFloor[0].FloorName, Assert.Single(saved.AllFloor).FloorName);
                    // The saved area is the one in the current local setting.
                    Assert.Equal(VALVAFEN.Common.LocalSetting.SettingPar.AREA, saved.AreaId);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ProjectSettingsShowTheSavedSeriesAndKeepTheEditInTheSavedFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "valvafen-" + Guid.NewGuid().ToString("N") + ".ghs");
            try
            {
                using (FrmMain frm = OpenMainWindow())
                {
                    ProjectInfo project = NewProject(frm, "PJ");
                    Floor system = project.AllFloor[0];
                    string series = system.MainSeries;
                    object shownSeries = null;
                    object shownBuildingType = null;
                    // Address and designer fields are on the first page. After one Next the second
                    // page shows the series and building type, which are read before the second
                    // Next and Ok.
                    WhenShown<FrmProjectSetting>(f =>
                    {
                        ((Control)Field(f, "txtOwnerAddr")).Text = "Hamburg";
                        ((Control)Field(f, "txt_D_Company")).Text = "Acme";
                        ((Control)Field(f, "txt_D_Address")).Text = "Main Street 1";
                        Click(f, "btnDown_Click");
                        shownSeries = ((ComboBox)Field(f, "cbMainSeries")).SelectedValue;
                        shownBuildingType = ((ComboBox)Field(f, "kcb_BuildingType")).SelectedValue;
                        Click(f, "btnDown_Click");
                        Click(f, "btnOk_Click");
                    });
                    Click(frm, "kcmProjectEdit_Click");
                    // The edit dialog loads the system's saved series and building type rather
                    // than defaults.
                    Assert.Equal(series, shownSeries.ToString());
                    Assert.Equal(system.BuildingFunctionType, shownBuildingType.ToString());

                    AnswerSaveFileDialog(file);
                    Click(frm, "kcmProjectSave_Click");
                    ProjectInfo saved = FileMag.OpenProject(file);
                    Assert.Equal("Hamburg", saved.OwnerAddr);
                    Assert.Equal("Acme", saved.ThePerson.Company);
                    Assert.Equal("Main Street 1", saved.ThePerson.Address);
                    Assert.Equal(series, Assert.Single(saved.AllFloor).MainSeries);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AutoSaveSettingsAreKeptAndStartTheBackupTimer()
        {
            string dir = Path.Combine(Path.GetTempPath(), "valvafen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (FrmMain frm = OpenMainWindow())
                {
                    OpenProject(frm);
                    DialogResult refused = DialogResult.OK;
                    // A folder that does not exist is tried first: its message box is answered and
                    // DialogResult stays None, so the dialog is still open. Valid settings are
                    // then entered and accepted.
                    WhenShown<FrmSaveProject>(f =>
                    {
                        // a folder that does not exist is refused and the dialog stays open
                        ((Control)Field(f, "txtFilePath")).Text = Path.Combine(dir, "none");
                        AnswerMessageBox(DialogResult.OK);
                        Click(f, "kbOK_Click");
                        refused = f.DialogResult;

                        ((CheckBox)Field(f, "isSaveCB")).Checked = true;
                        ((Control)Field(f, "txtFilePath")).Text = dir;
                        ((Control)Field(f, "txtTime")).Text = "0.5";
                        Click(f, "kbOK_Click");
                    });
                    Click(frm, "tsmiSave_Click");
                    Assert.Equal(DialogResult.None, refused);

                    // The settings are stored as text in xml/SaveProject.xml beside the program,
                    // under a root element.
                    XElement root = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml", "SaveProject.xml")).Element("root");
                    Assert.Equal("True", root.Element("isSave").Value);
                    Assert.Equal(dir, root.Element("Path").Value);
                    Assert.Equal("0.5", root.Element("Time").Value);

                    // the drawing area starts the backup timer with the interval in milliseconds
                    ((Control)Field(frm, "panel1")).Refresh();
                    Timer backup = (Timer)Field(frm, "timer2");
                    Assert.True(backup.Enabled);
                    Assert.Equal(30000, backup.Interval);
                    // The timer is stopped so that no backup fires after the test.
                    backup.Enabled = false;
                }
            }
            finally
            {
                // The static settings are cleared so later tests start without auto-save.
                AutoSaveSetting.isSave = false;
                AutoSaveSetting.Path = string.Empty;
                AutoSaveSetting.Time = string.Empty;
            }
        }

        [Fact]
        public void SystemIsAddedWithItsOutdoorUnitThroughItsMenu()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = NewProject(frm, "PJ");
                // OK in the system dialog opens the project settings at their second page, so the
                // nested answer needs only one Next before Ok.
                WhenShown<FrmFloor>(f =>
                {
                    ((Control)Field(f, "txtFloorName")).Text = "Sys2";
                    // its settings open at the wizard's second page
                    WhenShown<FrmProjectSetting>(s =>
                    {
                        Click(s, "btnDown_Click");
                        Click(s, "btnOk_Click");
                    });
                    Click(f, "kbOK_Click");
                });
                Click(frm, "kcmFloorNew_Click");

                Assert.Equal(2, project.AllFloor.Count);
                Floor added = project.AllFloor[1];
                Assert.Equal("Sys2", added.FloorName);
                // The new system is numbered 2, after System1.
                Assert.Equal(2, added.Num);
                Assert.Equal("Sys2_Odac", Assert.Single(added.ODACUnitList).SystemNum);
                // its room starts from the system's indoor conditions
                RoomUnit room = Assert.Single(added.AllRoomUnit);
                // The room's indoor dry and wet bulb are copied from the system's cooling
                // conditions.
                Assert.Equal(new[] { added.InDBT_C, added.InWBT_C }, new[] { room.InDBT_C, room.InWBT_C });
                Assert.True(room.InDBT_C > room.InWBT_C);
                Assert.Same(added, Field(frm, "currChooseFloor"));
                // An undo manager is kept for each system, keyed by its number.
                Assert.True(frm.dicUndoMan.ContainsKey(2));
                TreeView tree = (TreeView)Field(frm, "ktvProjectInfo");
                Assert.Equal(new[] { "System1", "Sys2" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            }
        }

        [Fact]
        public void NewSystemIsNumberedAfterTheHighestAndAnEmptyOrCancelledNameAddsNothing()
        {
            using (FrmMain frm = OpenMainWindow())
            {
                ProjectInfo project = OpenProject(frm);
                Floor first = project.AllFloor[0];
                // systems 2 and 3 were deleted: the next one is 5, not 3
                project.AllFloor.Add(new Floor { FloorName = "System4", Num = 4 });
                string offered = null;
                DialogResult refused = DialogResult.OK;
                WhenShown<FrmFloor>(f =>
                {
                    TextBox name = (TextBox)Field(f, "txtFloorName");
                    offered = name.Text;
                    // A blank name is refused with a message and DialogResult stays None. Cancel
                    // then closes the dialog, leaving the opened system plus System4 (2 systems)
                    // and the current system unchanged.
                    name.Text = " ";
                    AnswerMessageBox(DialogResult.OK);
                    Click(f, "kbOK_Click");
                    refused = f.DialogResult;
                    Click(f, "kbCancel_Click");
                });
                Click(frm, "kcmFloorNew_Click");

                Assert.Equal("System5", offered);
                Assert.Equal(DialogResult.None, refused);
                Assert.Equal(2, project.AllFloor.Count);
                Assert.Same(first, Field(frm, "currChooseFloor"));
            }
        }
    }
}
