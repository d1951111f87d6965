/*
 * Attaches to an AutoCAD instance that is already running, found through COM by its ProgID. It
 * hides the instance, exposes it through Application, and closes it with Quit when disposed. The
 * constructor does the attaching with retries, so Application may be null if every attempt fails.
 */
using System;
using Autodesk.AutoCAD.Interop;
using Microsoft.Win32;

namespace VALVAFEN.CAD2014
{
    public class AutoCADConnector : IDisposable
    {
        private AcadApplication _application = null;
        private bool _disposed = false;

        private bool IsProcessStarted(string processName)
        {
            System.Diagnostics.Process[] pName = System.Diagnostics.Process.GetProcessesByName(processName);
            if (pName.Length > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Retries by recursion. A thrown exception waits 2 seconds, and a null result retries at
        /// once, so times=3 allows at most four attempts. Failure raises no error to the caller.
        /// </summary>
        private void GetActiveObject(string proId, int times = 3)
        {
            try
            {
                _application = (AcadApplication)System.Runtime.InteropServices.Marshal.GetActiveObject(proId);
                _application.Visible = false;
                if (_application==null|| _application.Application == null)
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
                    System.Threading.Thread.Sleep(2000);
                    times--;
                    GetActiveObject(proId, times);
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
        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Errors from Quit are swallowed. _disposed is set either way, so later calls do nothing.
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

        #endregion
    }
}
