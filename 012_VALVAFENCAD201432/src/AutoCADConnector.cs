using System;
using Autodesk.AutoCAD.Interop;
using System.Windows.Forms;
using Autodesk.AutoCAD.Interop.Common;
using System.Threading;
using System.Runtime.InteropServices;

namespace VALVAFEN.CAD2014_32
{
    public class AutoCADConnector : IDisposable
    {
        private AcadApplication _application;
        private bool _disposed;
        /// <summary>
        /// Returns true when at least one process with this name is running.
        /// </summary>
        private bool IsProcessStarted(string processName)
        {
            var myProcesses = System.Diagnostics.Process.GetProcessesByName(processName);
            if (myProcesses.Length > 0) return true; else return false;
        }

        /// <summary>
        /// Makes up to times+1 attempts in total (4 with the default of 3). A thrown lookup waits 2
        /// seconds before retrying. A null result retries at once. If every attempt fails, nothing
        /// is thrown and _application may stay null.
        /// </summary>
        private void GetActiveObject(string proId, int times = 3)
        {
            try
            {
                _application = (AcadApplication)System.Runtime.InteropServices.Marshal.GetActiveObject(proId);
                if (_application == null || _application.Application == null)
                {
                    if (times > 0)
                    {
                        times--;
                        GetActiveObject(proId, times);
                    }
                }
            }
            catch (System.Exception)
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
        /// <summary>
        /// May be null if attaching failed.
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

        /// <param name="disposing">Indicates if the method is called explicitly by the user or by the runtime.</param>
        /// <remarks>Call <ref>Dispose</ref> when you are done using the <see cref="AutoCADConnector"/>. The
        /// <ref>Dispose</ref> method leaves the <see cref="AutoCADConnector"/> in
        /// an unusable state. After calling <ref>Dispose</ref>, you must release all references
        /// to the <see cref="AutoCADConnector"/> so the garbage collector can
        /// reclaim the memory that the <see cref="AutoCADConnector"/> was occupying.</remarks>
        protected virtual void Dispose(bool disposing)
        {

            if (!_disposed)
            {
                try
                {
                    // Quit closes the attached application itself, not just this connection. Any
                    // exception is swallowed, including the one raised when _application is null.
                    _application.Quit();
                }
                catch
                {
                    // do nothing
                }
            }
            // Set on every call, so a second Dispose never calls Quit again.
            _disposed = true;
        }
    }
}
