using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VALVAFEN.Project;
using VALVAFEN.Room;
using VALVAFEN.UndoSupport;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The floor's UndoManager with the main window as its handler, as FrmMain records a room's
    /// add and delete (AddUnit_Undo, DeleteUnit_Undo) and undoes and redoes them on its floor.
    /// </summary>
    public class UndoTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// In a domain based on the program's folder with its closing separator (the dialogs and
        /// the main window read their files at BaseDirectory + name).
        /// </summary>
        private static void InProgramFolder(CrossAppDomainDelegate test)
        {
            string folder = Path.GetDirectoryName(typeof(UndoTests).Assembly.Location) + Path.DirectorySeparatorChar;
            AppDomain domain = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = folder });
            try
            {
                domain.DoCallBack(test);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void Record(FrmMain frm, string method, UndoManager undo, RoomUnit room)
        {
            frm.GetType().GetMethod(method, Members).Invoke(frm, new object[] { undo, room });
        }

        [Fact]
        public void AddAndDeleteAreUndoneLastFirstAndRedone()
        {
            InProgramFolder(AddAndDeleteUndoneAndRedone);
        }

        private static void AddAndDeleteUndoneAndRedone()
        {
            using (FrmMain frm = new FrmMain())
            {
                frm.Show();
                Application.DoEvents();
                ProjectInfo project = new ProjectInfo { ProjectName = "P1" };
                Floor floor = new Floor { FloorName = "F1", Num = 1 };
                project.AllFloor.Add(floor);
                frm.GetType().GetField("currProject", Members).SetValue(frm, project);
                frm.GetType().GetField("currChooseFloor", Members).SetValue(frm, floor);
                UndoManager undo = new UndoManager();

                // a room dropped, then deleted (the delete command takes it off the floor first)
                RoomUnit room = new RoomUnit();
                floor.AllRoomUnit.Add(room);
                Record(frm, "AddUnit_Undo", undo, room);
                floor.AllRoomUnit.Remove(room);
                Record(frm, "DeleteUnit_Undo", undo, room);

                undo.Undo();
                Assert.Single(floor.AllRoomUnit, r => r.UnitId == room.UnitId);
                undo.Undo();
                Assert.Empty(floor.AllRoomUnit);
                Assert.False(undo.CanUndo());

                undo.Redo();
                Assert.Single(floor.AllRoomUnit, r => r.UnitId == room.UnitId);
                undo.Redo();
                Assert.Empty(floor.AllRoomUnit);
                Assert.False(undo.CanRedo());

                // a new step after an undo drops what could have been redone
                undo.Undo();
                RoomUnit other = new RoomUnit();
                floor.AllRoomUnit.Add(other);
                Record(frm, "AddUnit_Undo", undo, other);
                Assert.False(undo.CanRedo());
                Assert.Equal(2, floor.AllRoomUnit.Count);
            }
        }
    }
}
