using System;
using System.IO;
using ReserveInfo;
using Xunit;

namespace VALVAFEN.Tests
{
    // The local configuration lives in the xml folder beside the program; the program builds its
    // paths as base directory + "xml\...", which needs the base directory to end in a separator,
    // as it does for the program. The xunit domain's base has none, so these run in a domain that
    // has the program's layout (MONO_IOMAP maps the "xml\" paths).
    public class ReserveInfoTests
    {
        private static void InProgramFolder(CrossAppDomainDelegate test)
        {
            string folder = Path.GetDirectoryName(typeof(ReserveInfoTests).Assembly.Location) + Path.DirectorySeparatorChar;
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

        private static string XmlFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xml", name);
        }

        [Fact]
        public void LastFileIsRecordedInTheLocalConfiguration()
        {
            InProgramFolder(LastFileIsRecorded);
        }

        private static void LastFileIsRecorded()
        {
            string project = Path.GetTempFileName();
            try
            {
                ConfigHelperManager.setLastFiles(project);

                Assert.Contains(ConfigHelperManager.getLastFiles(), f => f.Path == project);
                Assert.Contains(project, File.ReadAllText(XmlFile("LateFiles.xml")));
            }
            finally
            {
                File.Delete(project);
            }
            // a recorded file that is gone is no longer offered
            Assert.DoesNotContain(ConfigHelperManager.getLastFiles(), f => f.Path == project);
        }
    }
}
