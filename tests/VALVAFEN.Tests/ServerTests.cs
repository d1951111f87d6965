/*
 * Tests for the program's sign-in helpers, its local sign-in record and the main window's template
 * menu items, run against a server host that each test starts itself. The constructor makes a
 * temporary folder whose users file holds one tab-separated name and password. It then starts the
 * host on a loopback port found free and points NetManager.M_ServerUri at it. Dispose stops the
 * host and deletes the folder. xunit builds a new instance for each test, so no two tests share a
 * folder or port. Tests that change NetworkManager.isCheckOK or fields of the shared user put them
 * back in finally blocks.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DranoRen;
using DranoRen.ServiceEntity;
using DranoRen.ServiceFacade;
using VALVAFEN.Project;
using VALVAFENServer;
using Xunit;

namespace VALVAFEN.Tests
{
    /// <summary>
    /// The program's sign-in and service calls against the stand-in server (stubs/Server), which
    /// each test starts on a free port with a folder of its own holding one user.
    /// </summary>
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so every instance gets a folder name
        /// of its own.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        private readonly int port = FreePort();
        private readonly StandInServer.Host host;

        public ServerTests()
        {
            Directory.CreateDirectory(folder);
            // The sign-in test expects exactly this name and password to be accepted.
            File.WriteAllText(Path.Combine(folder, "users.txt"), "anna\tsecret\n");
            host = new StandInServer.Host(port, folder);
            host.Start();
            NetManager.M_ServerUri = "http://127.0.0.1:" + port + "/";
            // ServiceBase.Face is set to null here and again in Dispose, so every test starts with
            // it unset.
            ServiceBase.Face = null;
        }

        public void Dispose()
        {
            host.Dispose();
            ServiceBase.Face = null;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Binding to port 0 lets the system choose an unused loopback port, which is read back
        /// from the endpoint.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int free = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The listener is stopped so that the host, or nobody, can bind that port.
            listener.Stop();
            return free;
        }

        [Fact]
        public void SignInIsAcceptedForAUserOfTheUsersFileAndRefusedOtherwise()
        {
            WebConfigHelper.LogonUri = "http://127.0.0.1:" + port + "/api/logon/";
            IServerHelper server = new WebAPIHelper();
            // "0" is returned only for the exact pair, so a password differing only in case gets
            // "1", as does an unknown name.
            Assert.Equal("0", server.Logon("anna", "secret").loginStatus);
            Assert.Equal("1", server.Logon("anna", "Secret").loginStatus);
            Assert.Equal("1", server.Logon("bob", "secret").loginStatus);
        }

        [Fact]
        public void SignInWithoutAServerGivesNull()
        {
            // Nothing listens on a port just freed, so the request fails and Logon returns null
            // instead of a status.
            WebConfigHelper.LogonUri = "http://127.0.0.1:" + FreePort() + "/api/logon/";
            Assert.Null(new WebAPIHelper().Logon("anna", "secret"));
        }

        [Fact]
        public void TemplateUploadedFromTheMainWindowComesBackOnDownloadAndIsSetNotUsable()
        {
            MyUser user = UserBase.User;
            string name = user.UserName;
            using (FrmMain frm = FrmMainDriver.OpenMainWindow())
            {
                ProjectInfo project = FrmMainDriver.OpenProject(frm);
                // The template name is the project name followed by the first floor's name, and it
                // is saved as a .ghst file under Files/Templet.
                string templet = project.ProjectName + project.AllFloor[0].FloorName;
                string templetFile = Path.Combine(Application.StartupPath, "Files", "Templet", templet + ".ghst");
                try
                {
                    // signed in online as anna; the template saved, then chosen by a right click in 我的户型
                    user.UserName = "anna";
                    VALVAFEN.Common.NetworkManager.isCheckOK = true;
                    FrmMainDriver.Click(frm, "savaTempletMenu_Click");
                    // These bytes are kept so the download later can be checked against them.
                    byte[] uploaded = File.ReadAllBytes(templetFile);
                    // The private field is set through reflection, standing for the right click
                    // that chooses the template.
                    typeof(FrmMain).GetField("currChooseTemplet", FrmMainDriver.Members).SetValue(frm, templet);
                    // This answers with OK the message box that the next menu action shows.
                    FrmMainDriver.AnswerMessageBox(DialogResult.OK);
                    FrmMainDriver.Click(frm, "sentTempletMenu_Click");

                    // saved over locally with another content under the same name
                    FrmMainDriver.DropRoom(frm);
                    File.Delete(templetFile);
                    FrmMainDriver.Click(frm, "savaTempletMenu_Click");
                    // The second save must give different bytes, or the download check below would
                    // prove nothing.
                    Assert.NotEqual(uploaded, File.ReadAllBytes(templetFile));

                    FrmMainDriver.AnswerMessageBox(DialogResult.OK);
                    FrmMainDriver.Click(frm, "LoadTempletMenu_Click");
                    // Downloading writes the uploaded content back over the local file.
                    Assert.Equal(uploaded, File.ReadAllBytes(templetFile));

                    FrmMainDriver.AnswerMessageBox(DialogResult.OK);
                    FrmMainDriver.Click(frm, "CheckTempleNoMenu_Click");
                    // The server's check record starts with the usable flag, then the user name,
                    // separated by tabs.
                    Assert.StartsWith("False\tanna\t", File.ReadAllText(Path.Combine(folder, "files", "TempletFiles", templet + ".check")));
                }
                finally
                {
                    VALVAFEN.Common.NetworkManager.isCheckOK = false;
                    user.UserName = name;
                    File.Delete(templetFile);
                    // Saving a template also leaves a .jpg beside it, which is removed too.
                    File.Delete(Path.ChangeExtension(templetFile, ".jpg"));
                }
            }
        }

        [Fact]
        public void OfflineSignInTakesOnlyThePasswordOfAnEarlierOnlineSignIn()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml", "LoginSetting.xml");
            // Any earlier record is removed first, so the first check runs with no saved sign-in.
            if (File.Exists(file))
            {
                File.Delete(file);
            }
            try
            {
                Assert.False(LoginHelper.IsVolidLocalUser("anna", "secret"));
                // as FrmLogon.CheckUser_Online records an accepted sign-in
                LoginHelper.SaveLoginSetting("anna", "secret", LoginHelper.GetGUID("anna"), DateTime.Now.ToString());
                Assert.True(LoginHelper.IsVolidLocalUser("anna", "secret"));
                Assert.False(LoginHelper.IsVolidLocalUser("anna", "Secret"));
                Assert.False(LoginHelper.IsVolidLocalUser("bob", "secret"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void OnlyAnAcceptedOnlineSignInOpensTheProjectUpload()
        {
            // FrmMain's upload item refuses ("network not connected") until NetworkManager.isCheckOK is set
            WebConfigHelper.LogonUri = "http://127.0.0.1:" + port + "/api/logon/";
            // Clearing the flag first means the assert below can only pass if CheckUser_Online
            // sets it.
            VALVAFEN.Common.NetworkManager.isCheckOK = false;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml", "LoginSetting.xml");
            MyUser user = UserBase.User;
            // The user's state, name and password are saved so that the finally block can restore
            // them after the sign-in.
            int states = user.States;
            string name = user.UserName, password = user.Password;
            try
            {
                using (VALVAFEN.Forms.FrmLogon logon = new VALVAFEN.Forms.FrmLogon())
                {
                    // CheckUser_Online is non-public, so it is reached through reflection and
                    // given the name and password.
                    typeof(VALVAFEN.Forms.FrmLogon).GetMethod("CheckUser_Online", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(logon, new object[] { "anna", "secret" });
                    Assert.True(VALVAFEN.Common.NetworkManager.isCheckOK);
                }
            }
            finally
            {
                VALVAFEN.Common.NetworkManager.isCheckOK = false;
                user.States = states;
                user.UserName = name;
                user.Password = password;
                // This removes the local sign-in record that an accepted sign-in writes.
                File.Delete(file);
            }
        }
    }
}
