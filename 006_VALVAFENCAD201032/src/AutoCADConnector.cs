using Autodesk.AutoCAD.Interop;
using System;
using System.Runtime.InteropServices;

namespace VALVAFEN.CAD2010_32
{
    public class AutoCADConnector : IDisposable
    {
        private AcadApplication _application;

        /// <summary>
        /// Returns true when any process with this name is running.
        /// </summary>
        private bool IsProcessStarted(string processName)
        {
            var processes = System.Diagnostics.Process.GetProcessesByName(processName);
            if (processes.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A foi necessidade de realizar testes para o tempo maximo de
        /// try catch do comando Marshal.GetActiveObject(ProId);
        /// </summary>
        private void GetActiveObject(string proId, int times = 3)
        {
            // Up to times+1 attempts in total; only a thrown exception waits 2 seconds before
            // retrying, so the constructor's 3 gives at most about 6 seconds of waiting.
            try
            {
                _application = (AcadApplication)Marshal.GetActiveObject(proId);
                // A null result retries immediately without a pause; if every attempt fails,
                // _application is left from the last attempt and may be null.
                if (_application == null || _application is null || _application.Application == null)
                    if (times > 0)
                    {
                        times--;
                        GetActiveObject(proId, times);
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
            GetActiveObject(proId, 3);
        }

        public AcadApplication Application
        {
            get { return _application; }
        }

        // IMPORTANT CODE TO FINISH AUTOCAD

        // Flag: Has Dispose already been called?
        private bool _disposed = false;

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                try
                {
                    // Asks the attached application itself to quit, not just this connector's
                    // reference; any failure, including a null _application, is swallowed.
                    _application.Quit();
                }
                catch
                { }
            }

            // Set even when Quit failed, so Quit is attempted at most once.
            _disposed = true;
        }
    }
}
