/*
 * Attaches to an already running AutoCAD application through COM by its ProgID, retrying on
 * failure, and exposes it through Application. The constructor makes the connection, and Dispose
 * asks that application to quit.
 */
using System;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using System.Runtime.InteropServices;
using System.Threading;

namespace VALVAFEN.CAD2016_32
{
    public class AutoCADConnector : IDisposable
    {
        private AcadApplication _application;

        private bool _disposed;
        /// <summary>
        /// Returns true when at least one process has the given name.
        /// </summary>
        private bool IsProcessStarted(string processName)
        {
            var acadProcesses = System.Diagnostics.Process.GetProcessesByName(processName);
            if (acadProcesses.Length > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Recursive retry: with times = 3 it makes at most four attempts. It waits 2 seconds only
        /// after an exception, and retries at once on a null result. If every attempt fails,
        /// Application may be null.
        /// </summary>
        private void GetActiveObject(string proId, int times = 3)
        {
            try
            {
                _application = (AcadApplication)Marshal.GetActiveObject(proId);

                if (_application == null || _application?.Application == null)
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
           GetActiveObject(proId, 3);
        }

        public AcadApplication Application => _application;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Quit is tried only on the first dispose, and any exception it raises is swallowed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    _application.Quit();
                }
                catch
                {
                }
            }
            _disposed = true;
        }
    }
}
