using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarsaLin.Common;
using VALVAFEN.ACSystem;
using VALVAFEN.Forms;
using VALVAFEN.ModelView;
using VALVAFEN.Project;
using VALVAFEN.Room;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// Drives FrmMain through its own handlers, as its menus call them (under Xvfb). The modal
    /// dialogs they open are answered from a timer on the same thread.
    /// </summary>
    internal static class FrmMainDriver
    {
        internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, Members).GetValue(owner);
        }

        internal static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, Members).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs answer on the first modal form that matches, once it is open; the timer that waits for it.
        /// </summary>
        internal static Timer WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Modal && match(f));
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
            return timer;
        }

        internal static void WhenShown<T>(Action<T> answer) where T : Form
        {
            WhenShown(f => f is T, f => answer((T)f));
        }

        /// <summary>
        /// Answers Mono's save dialog (CommonDialog.DialogForm) with a file name, as a user types it,
        /// and the file type at fileType (1 the first), as a user picks it.
        /// </summary>
        internal static void AnswerSaveFileDialog(string file, int fileType = 1)
        {
            WhenShown(f => f.GetType().Name == "DialogForm", f =>
            {
                object dialog = f.GetType().GetField("owner", Members).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileTypeComboBox", Members).GetValue(dialog)).SelectedIndex = fileType - 1;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Members).GetValue(dialog)).Text = file;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Members).GetValue(dialog)).PerformClick();
            });
        }

        internal static void AnswerMessageBox(DialogResult result)
        {
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result);
        }

        /// <summary>
        /// The screen point the drop code turns into (x, y) on the drawing area.
        /// </summary>
        internal static Point DrawingPoint(FrmMain frm, int x, int y)
        {
            Control panel = (Control)Field(frm, "panel1");
            return new Point(frm.Location.X + panel.Left + x, frm.Location.Y + panel.Top + y);
        }

        internal static void Drop(FrmMain frm, object item, Point at)
        {
            DragEventArgs drop = new DragEventArgs(new DataObject(item), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            frm.GetType().GetMethod("panel1_DragDrop", Members).Invoke(frm, new object[] { null, drop });
        }

        /// <summary>
        /// A rectangle room from the tool box tab's building group, dropped at (200, 150).
        /// </summary>
        internal static RoomUnit DropRoom(FrmMain frm)
        {
            TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
            tabs.SelectedTab = (TabPage)Field(frm, "tabToolbox");
            Panel roomTool = (Panel)Field(frm, "pnl_Room");
            roomTool.Controls.OfType<Button>().First(b => b.Text == "建筑结构").PerformClick();
            Floor floor = (Floor)Field(frm, "currChooseFloor");
            Drop(frm, new ListViewItem("矩形房间"), DrawingPoint(frm, 200, 150));
            return floor.AllRoomUnit.Last();
        }

        internal static FrmMain OpenMainWindow()
        {
            // the templates folder the build makes beside the program
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Files", "Templet"));
            // as Program.Main: no WinForms context on the UI thread (Mono's WCF client posts its replies there)
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            FrmMain frm = new FrmMain();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// A drawing project P1 with one heat-pump system and its outdoor unit, saved by the program's
        /// own project file code and dropped on the drawing area, as a user opens a project file.
        /// </summary>
        internal static ProjectInfo OpenProject(FrmMain frm)
        {
            ProjectInfo saved = new ProjectInfo { ProjectName = "P1", IsDrawProject = true, AreaId = VALVAFEN.Common.LocalSetting.SettingPar.AREA, IsMetric = true,
                // metric units, as a project made in a metric area keeps them
                m_bCapacityKw = true, m_bDimensionsMm = true, m_bLengthM = true, m_bPressurePa = true, m_bTemperatureC = true, m_bWeightKg = true, m_bVolumeUnit = true };
            Floor system = new Floor { FloorName = "System1", Num = 1, IsHeatPump = 1, Frequency = "50" };
            // each system has its outdoor unit, as the project settings create it
            ODACUnit odu = new ODACUnit { ID = 1, Num = 1, Level = "odus", ImgFileName = "odus.png", Origin = new Point(106, 65), SystemNum = "System1_Odac", floorNum = 1 };
            DrawConnectLines.GetODACConnectPoints(ref odu);
            system.ODACUnitList.Add(odu);
            system.ViewODUSList.Add(new View_ODUS(odu, saved, system));
            saved.AllFloor.Add(system);
            return OpenProject(frm, saved);
        }

        /// <summary>
        /// The file the program's own project file code saves the project to.
        /// </summary>
        internal static string SavedFile(ProjectInfo project)
        {
            string file = Path.Combine(Path.GetTempPath(), "valvafen-" + Guid.NewGuid().ToString("N") + ".ghs");
            FileMag.SaveProjectWithPath(project, file);
            return file;
        }

        /// <summary>
        /// The project saved by the program's own project file code and dropped on the drawing area.
        /// </summary>
        internal static ProjectInfo OpenProject(FrmMain frm, ProjectInfo saved)
        {
            string file = SavedFile(saved);
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
            DragEventArgs drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link);
            frm.GetType().GetMethod("panel1_DragDrop", Members).Invoke(frm, new object[] { null, drop });
            ProjectInfo project = (ProjectInfo)Field(frm, "currProject");
            Assert.NotNull(project);
            return project;
        }
            /// <summary>
        /// The unit switches (UnitConversion) as they were: the main window sets them from the project it
        /// opens, and later tests expect the ones they started with.
        /// </summary>
        internal sealed class KeptUnits : IDisposable
        {
            private readonly Dictionary<FieldInfo, object> kept = typeof(GarsaLin.Common.UnitConversion).GetFields(BindingFlags.Static | BindingFlags.Public)
                .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

            public void Dispose()
            {
                foreach (KeyValuePair<FieldInfo, object> field in kept)
                {
                    field.Key.SetValue(null, field.Value);
                }
            }
        }

        /// <summary>
        /// A left click on the drawing area at a plan point (zoom 100%), pressed and released: two of
        /// them join two connect points.
        /// </summary>
        internal static void ClickAt(FrmMain frm, Point at)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0);
            frm.GetType().GetMethod("panel1_MouseDown", Members).Invoke(frm, new object[] { null, e });
            frm.GetType().GetMethod("panel1_MouseUp", Members).Invoke(frm, new object[] { null, e });
        }

        /// <summary>
        /// The lines are laid out when the drawing area paints.
        /// </summary>
        internal static void Paint(FrmMain frm)
        {
            ((Control)Field(frm, "panel1")).Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// An indoor unit from the project tab's package list, dropped into the room.
        /// </summary>
        internal static IDACUnit DropIndoorUnit(FrmMain frm, RoomUnit room)
        {
            TabControl tabs = (TabControl)Field(frm, "tabCustomerProject");
            tabs.SelectedTab = (TabPage)Field(frm, "tabProjectExplorer");
            Panel group = (Panel)frm.panelHash[frm.strCurrChooseACGroup];
            ListViewItem idu = group.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .First(i => ((FrmMain.ToolData)i.Tag).Type == "idac");
            Drop(frm, idu, DrawingPoint(frm, 220, 170));
            return room.IDACUnitList.Last();
        }
            /// <summary>
        /// 项目 > 新建项目: the wizard's pages with their defaults but the function type (and what
        /// secondPage sets there), with no rooms of its own (房间数 0: the wizard puts a recommended
        /// indoor unit into each room it makes), then Finish.
        /// </summary>
        internal static ProjectInfo NewProjectWithoutRooms(FrmMain frm, int funType = 1, Action<FrmProjectSetting> secondPage = null)
        {
            WhenShown<FrmProjectSetting>(f =>
            {
                Click(f, "btnDown_Click");
                ((ComboBox)Field(f, "cmbFunType")).SelectedValue = funType;
                secondPage?.Invoke(f);
                ((Control)Field(f, "txt_RoomNumber")).Text = "0";
                Click(f, "btnDown_Click");
                Click(f, "btnOk_Click");
            });
            Click(frm, "kcmProjectNew_Click");
            return (ProjectInfo)Field(frm, "currProject");
        }
    }
}
