/*
 * Attaches to an AutoCAD instance that is already running, found through COM by its program ID,
 * and quits it on disposal. The constructor makes up to four attempts to fetch the running object
 * and pauses two seconds after each attempt that throws.
 */
using Autodesk.AutoCAD.Interop;
using System;
using System.Runtime.InteropServices;

namespace VALVAFEN.CAD2008
{
    public class AutoCADConnector : IDisposable
    {

        private AcadApplication _application;
        private bool _disposed = false;

        private bool IsProcessStarted(string processName)
        {
            var process = System.Diagnostics.Process.GetProcessesByName(processName);
            if (process.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each failed attempt recurses with one fewer retry, so times=3 allows at most four
        /// attempts. When they run out, _application keeps whatever the last attempt left, possibly
        /// null.
        /// </summary>
        private void GetActiveObject(string proId, int times = 3)
        {
            try
            {
                _application = (AcadApplication)Marshal.GetActiveObject(proId);
                if (_application == null ||  _application == null ||_application.Application == null)
                {
                    if (times > 0)
                    {
                        times = times - 1;
                        GetActiveObject(proId, times);
                    }
                }
            }
            catch (Exception )
            {
                if (times > 0)
                {
                    // Only a thrown exception waits before retrying; a null result retries at
                    // once.
                    System.Threading.Thread.Sleep(2000);
                    times = times - 1;
                    GetActiveObject(proId, times);
                }
            }
        }

        public AutoCADConnector(string proId)
        {
            GetActiveObject(proId, 3);
        }
        public AcadApplication Application
        {
            get
            {
                return _application;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);           
        }
        /// <summary>
        /// Any exception from Quit is swallowed. _disposed is set either way, so later calls never
        /// try Quit again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    _application.Quit();
                }
                catch { }
            }
            _disposed = true;
        }
    }
}
