/*
 * Attaches to an already running AutoCAD through COM and exposes it as Application; when no "acad"
 * process runs, nothing is attempted and Application stays null. Disposing asks that instance to
 * quit once, ignoring errors.
 */
using System;
using Autodesk.AutoCAD.Interop;
using System.Runtime.InteropServices;

namespace VALVAFEN.CAD2015 {
	
	public class AutoCADConnector : IDisposable {

		private AcadApplication _application;
		private bool _disposed = false;

		private bool IsProcessStarted(string processName) {  
		    System.Diagnostics.Process[] pname = System.Diagnostics.Process.GetProcessesByName(processName);
		    if (pname.Length > 0) return true;
		    else return false;
		}

		/// <summary>
		/// Retries recursively: after an exception it waits two seconds first, but a null result
		/// retries at once; the default of 20 allows at most 21 attempts.
		/// </summary>
		void GetActiveObject(string proId, int times = 20) {
		    bool processExist = IsProcessStarted("acad");
		    if (!processExist) return;

		    try {
				if (processExist) _application = (AcadApplication)Marshal.GetActiveObject(proId);
				if (_application == null || _application.Application == null) {
					if (times > 0) {
						times--;
						GetActiveObject(proId, times);
					}
				}
			}
			catch (Exception) {
				if (times > 0) {
					System.Threading.Thread.Sleep(2000);
					times--;
					GetActiveObject(proId, times);
				}
			}
		}

		public AutoCADConnector(string proId){
			GetActiveObject(proId);
		}
	
		public AcadApplication Application {
			get {
				return _application;
			}
		}
	
		public void Dispose(){
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing){
			if (!_disposed){
				try	{				
					_application.Quit();
				}
				catch {
				}
			}
			// Set even if Quit threw, so later calls skip Quit.
			_disposed = true;
		}
	}
}
