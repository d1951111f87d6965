/*
 * Attaches to an AutoCAD instance that is already running, found by its COM ProgID, and retries a
 * few times if it is not yet reachable. It exposes that instance through Application, and on
 * disposal asks it to quit.
 */
using System;

using AcadApplication = Autodesk.AutoCAD.Interop.AcadApplication;

namespace VALVAFEN.CAD2010
{
    public class AutoCADConnector : IDisposable
    {
        private AcadApplication _application;

        private bool _disposed;

        private bool IsProcessStarted(string processName)
        {
            var processes = System.Diagnostics.Process.GetProcessesByName(processName);

            if (processes.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// With the default times of 3 this makes up to four attempts. A thrown lookup waits two
        /// seconds before retrying, but a null result retries at once. No exception escapes, so
        /// _application keeps whatever the last attempt produced, possibly null.
        /// </summary>
        private void GetActiveObject(string proId,int times=3)
        {
            try
            {
                _application = (AcadApplication)System.Runtime.InteropServices.Marshal.GetActiveObject(proId);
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
            GetActiveObject(proId);            
        }

        /// <summary>
        /// May be null when every attempt failed.
        /// </summary>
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

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                
                try
                {
                    // This closes the AutoCAD instance itself, not just the reference. Any
                    // failure, including a null _application, is ignored.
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
