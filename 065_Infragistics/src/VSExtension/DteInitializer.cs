/*
 * Runs a callback once the Visual Studio shell reports that it has left its zombie state. The
 * constructor subscribes to shell property changes, and the first zombie-false change
 * unsubscribes, clears the cookie and then invokes the callback.
 */
using System;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace Infragistics.VSExtension
{
	internal class DteInitializer : IVsShellPropertyEvents
	{
		private IVsShell				shellService;
		private UInt32					cookie;
		private Action					callback;

		
		
		internal DteInitializer(IVsShell shellService, Action callback)
		{
			this.shellService	= shellService;
			this.callback		= callback;
			int hr	= this.shellService.AdviseShellPropertyChanges(this, out cookie);
			Microsoft.VisualStudio.ErrorHandler.ThrowOnFailure(hr);
		}



		int IVsShellPropertyEvents.OnShellPropertyChange(int propid, object var)
		{
			// DTE is more or less ready at this point since zombie state is set to false.
			if (propid == (int)__VSSPROPID.VSSPROPID_Zombie)
			{
				int hr;
				
				if ((bool)var == false)
				{
					// Unsubscribing first keeps later zombie changes from reaching this object; if
					// it fails, ThrowOnFailure throws and the callback never runs.
					hr = shellService.UnadviseShellPropertyChanges(cookie);
					Microsoft.VisualStudio.ErrorHandler.ThrowOnFailure(hr);
					cookie = 0;

					callback();
				}
			}
			return VSConstants.S_OK;
		}
	}
}
