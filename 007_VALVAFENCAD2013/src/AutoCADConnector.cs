/*
 * Attaches to an already running AutoCAD instance by its COM ProgID, retrying when lookup fails,
 * and exposes it as Application; disposing asks that instance to quit.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Autodesk.AutoCAD.Interop;

namespace VALVAFEN.CAD2013
{
    public class AutoCADConnector : IDisposable
    {
        private AcadApplication _application;
        private bool _disposed;

        /// <summary>
        /// 检测指定的AutoCAD进程是否正在运行，
        /// 需要注意的是传入的processName是进程名字，必须是准确的名字
        /// </summary>
        private bool IsProcessStarted(string processName)
        {
            var ps = System.Diagnostics.Process.GetProcessesByName(processName);
            if (ps.Length > 0)  return true;
            else                return false;
        }

        /// <summary>
        /// times counts the remaining retries, so the default 3 allows up to four lookups;
        /// afterwards _application may still be null.
        /// </summary>
        private void GetActiveObject(string proId, int times = 3)
        {
            try
            {
                _application = (AcadApplication)Marshal.GetActiveObject(proId);
                // An object whose Application is null counts as not ready, but this path retries
                // at once without waiting.
                if (_application == null || (_application != null && _application.Application == null))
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
                    // A failed lookup waits two seconds before retrying, up to about six seconds
                    // in total.
                    Thread.Sleep(2000);
                    times--;
                    GetActiveObject(proId,times);
                }
            }
        }

        public AutoCADConnector(string proId)
        {
            GetActiveObject(proId,3);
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
                    // Quit closes the AutoCAD session itself; any exception, including one from a
                    // null _application, is ignored.
                    _application.Quit();
                }
                catch
                {
                    
                }
            }
            _disposed = true;
        }
    }
}//end namespace
