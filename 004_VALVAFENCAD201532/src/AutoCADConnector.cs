/*
 * Attaches to an already running AutoCAD instance through COM by ProgID, exposes it as
 * Application, and quits that instance on Dispose. The constructor makes one attempt and up to
 * three retries; if all fail, Application may be null, so callers must check it.
 */
using Autodesk.AutoCAD.Interop;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace VALVAFEN.CAD2015_32
{
    public class AutoCADConnector : IDisposable
    {
        AcadApplication _application;
        private bool _disposed = false;
        /// <summary>
        /// True when at least one process with this name is running.
        /// </summary>
        bool IsProcessStarted(string processName)
        {
            Process[] pList = Process.GetProcessesByName(processName);
            if (pList.Length > 0)
                return true;
            return false;
        }

        void GetActiveObject(string proId, int times = 3)
        {
            try
            {
                _application = (AcadApplication)Marshal.GetActiveObject(proId);
                if (_application == null || _application?.Application == null)
                {
                    // A null result is retried at once, without the two-second pause used after an
                    // exception.
                    if (times > 0)
                    {
                        times--;
                        GetActiveObject(proId, times);
                    }
                }
            }
            catch (Exception)
            {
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
        public AcadApplication Application => _application;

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
                    // Quits the attached AutoCAD session; a null application or COM failure is
                    // swallowed, and disposal is still marked done.
                    _application.Quit();
                }
                catch { }
            }

            _disposed = true;
        }
    }
}
