/*
 * Connects to an AutoCAD instance that is already running, via COM interop, and asks it to quit
 * when disposed. The constructor looks up the running object by program id only while an "acad"
 * process exists, retrying up to 20 times; Application may stay null.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Autodesk.AutoCAD.Interop;

namespace VALVAFEN.CAD2016
{
    public class AutoCADConnector : IDisposable
    {
        private AcadApplication _application;

        private bool _disposed;

        private bool IsProcessStarted(string processName)
        {
            var processlist = Process.GetProcessesByName(processName);

            if (processlist.Length > 0)
                return true;
            
            return false;
        }

        private void GetActiveObject(string proId, int times = 20)
        {
            bool hasAuto = IsProcessStarted("acad");
            
            // No acad process means no lookup is attempted, so Application stays null.
            if(!hasAuto)
                return;

            try
            {
                if (hasAuto)
                    _application = (AcadApplication)Marshal.GetActiveObject(proId);

                // A null result retries at once, without the pause used after exceptions.
                if (_application == null || _application != null && _application.Application == null)
                {
                    if (times > 0)
                    {
                        times--;
                        GetActiveObject(proId, times);
                    }
                }
            }
            catch (Exception)
            {
                // Waits two seconds between failed lookups; the default count allows at most 21
                // attempts.
                if (times > 0)
                {
                    Thread.Sleep(2000);
                    times--;
                    GetActiveObject(proId, times);
                }
            }
        }

        public AutoCADConnector(string proId)
        {
            GetActiveObject(proId);
        }

        public AcadApplication Application
        {
            get { return _application; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    // Any failure here, including a null _application, is swallowed.
                    _application.Quit();
                }
                catch
                {
                }
            }
            // Set even when Quit fails, so later calls skip it.
            _disposed = true;
        }
    }
}
