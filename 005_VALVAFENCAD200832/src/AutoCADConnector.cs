/*
 * Attaches to an AutoCAD instance that is already running, looked up by ProgID, exposes it through
 * Application, and asks it to quit on disposal. The constructor starts the lookup, which retries
 * until attached or out of retries; if every attempt fails, Application can remain null.
 */
using System;
using System.Threading;
using AcadApplication = Autodesk.AutoCAD.Interop.AcadApplication;

namespace VALVAFEN.CAD2008_32
{
    public class AutoCADConnector : IDisposable
    {
        #region Private Fields
        private AcadApplication _application;
        private bool _disposed;
        #endregion

        #region Utility Methods
        /// <summary>
        /// True when at least one process with this name is running.
        /// </summary>
        private bool IsProcessStarted(string processName)
        {
            var processes = System.Diagnostics.Process.GetProcessesByName(processName);
            if (processes.Length > 0) return true;
            else return false;
        }

        /// <summary>
        /// With the default of 3, there are at most four lookups. A null result retries at once,
        /// while an exception waits two seconds first.
        /// </summary>
        private void GetActiveObject(string proId, int times = 3)
        {
            try
            {
                this._application = (AcadApplication)System.Runtime.InteropServices.Marshal.GetActiveObject(proId);
                if (this._application == null || this._application != null && this._application.Application == null)
                {
                    if (times > 0) 
                    {
                        times--;
                        GetActiveObject(proId, times);
                    }
                }
            }
            catch(Exception)
            {
                if (times > 0)
                {
                    Thread.Sleep(2000);
                    times--;
                    GetActiveObject(proId, times);
                }
            }
        }
        #endregion

        #region Constructors
        public AutoCADConnector(string proId)
        {
            GetActiveObject(proId);
        }
        #endregion

        #region Properties
        public AcadApplication Application { get { return this._application; } }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Quit runs whatever disposing is. Any exception it throws, including when nothing was
        /// attached, is swallowed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    _application.Quit();
                }
                catch {}
            }
            // Set after the first call, so later Dispose calls skip Quit.
            _disposed = true;
        }
        #endregion
    }
}
