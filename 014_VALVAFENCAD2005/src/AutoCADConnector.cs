/*
 * Attaches to an AutoCAD COM instance that is already running, found by ProgID, exposes it through
 * Application, and asks it to quit on explicit disposal.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

namespace VALVAFEN.CAD2005
{
    public class AutoCADConnector : IDisposable
	{
		private Autodesk.AutoCAD.Interop.AcadApplication _application;
		
		private bool _disposed;
		
		public AutoCADConnector(string proId)
		{
			// Tries up to ten times, waiting a second after each exception; if every attempt
			// fails, _application stays null.
			for (int i = 0;i < 10;i++)
			{
				try
				{
					_application = (Autodesk.AutoCAD.Interop.AcadApplication)Marshal.GetActiveObject(proId);
					
					if (_application != null)
					{
						break;
					}
				}
				catch
				{
					Thread.Sleep(1000);
				}
			}
		}
		
		~AutoCADConnector()
		{
			// Passing false means finalization only marks the object disposed and never quits
			// AutoCAD.
			Dispose(false);
		}
		
		public Autodesk.AutoCAD.Interop.AcadApplication Application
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
			if (!_disposed && disposing)
			{
				try
				{
					// Only an explicit Dispose reaches here; a null _application throws here and the
					// empty catch swallows it.
					_application.Quit();
				}
				catch
				{}
			}
			
			_disposed = true;
		}
	}
}
