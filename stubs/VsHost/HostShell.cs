// Stand-in for the Visual Studio shell as a package's site: the service provider that the IDE hands to
// IVsPackage.SetSite. It answers the services the VS SDK's package framework asks for while it sites a
// package and makes its options pages (the activity log, kept in Log; the task scheduler with the IDE's
// JoinableTaskContext; the async service provider; the profile manager's lazy imports, none pending) and
// the services the host adds (the shell, the DTE, ...); for others it answers "no such interface".
// Create it on the host's UI thread: it makes the WPF application stand-in there, as the IDE has its own.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Internal.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Threading;

namespace VsHost
{
	public class HostShell : Microsoft.VisualStudio.OLE.Interop.IServiceProvider, Microsoft.VisualStudio.Shell.IAsyncServiceProvider,
		Microsoft.VisualStudio.Shell.Interop.COMAsyncServiceProvider.IAsyncServiceProvider, IVsTaskSchedulerService, IVsTaskSchedulerService2, IVsActivityLog, IVsProfileLazyImportControl
	{
		readonly Dictionary<Guid, object> services = new Dictionary<Guid, object>();
#pragma warning disable VSSDK005 // the host owns the IDE's one context
		readonly JoinableTaskContext context = new JoinableTaskContext();
#pragma warning restore VSSDK005

		public HostShell()
		{
			if (Type.GetType("System.Windows.Application, PresentationFramework").GetProperty("Current").GetValue(null) == null)
				Activator.CreateInstance(Type.GetType("System.Windows.Application, PresentationFramework"));
			Add(typeof(SVsActivityLog), this);
			Add(typeof(SVsTaskSchedulerService), this);
			Add(typeof(SAsyncServiceProvider), this);
			Add(typeof(SVsProfileDataManager), this);
		}

		/// <summary>Lines the package framework wrote to the activity log.</summary>
		public readonly List<string> Log = new List<string>();

		public void Add(Type serviceType, object service)
		{
			services[serviceType.GUID] = service;
		}

		public object GetService(Type serviceType)
		{
			object service;
			services.TryGetValue(serviceType.GUID, out service);
			return service;
		}

		public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
		{
			ppvObject = IntPtr.Zero;
			object service;
			if (!services.TryGetValue(guidService, out service))
				return unchecked((int)0x80004002); // E_NOINTERFACE
			IntPtr unknown = Marshal.GetIUnknownForObject(service);
			try
			{
				return Marshal.QueryInterface(unknown, ref riid, out ppvObject);
			}
			finally
			{
				Marshal.Release(unknown);
			}
		}

		public Task<object> GetServiceAsync(Type serviceType)
		{
			return Task.FromResult(GetService(serviceType));
		}

		IVsTask Microsoft.VisualStudio.Shell.Interop.COMAsyncServiceProvider.IAsyncServiceProvider.QueryServiceAsync(ref Guid guidService)
		{
			throw new NotSupportedException("The host stand-in serves its services synchronously.");
		}

		public object GetAsyncTaskContext()
		{
			return context;
		}

		public object GetTaskScheduler(uint context) { throw NoTasks(); }
		IVsTask IVsTaskSchedulerService.CreateTask(uint context, IVsTaskBody pTaskBody) { throw NoTasks(); }
		IVsTask IVsTaskSchedulerService.CreateTaskEx(uint context, uint options, IVsTaskBody pTaskBody, object pAsyncState) { throw NoTasks(); }
		IVsTask IVsTaskSchedulerService.ContinueWhenAllCompleted(uint context, uint dwTasks, IVsTask[] pDependentTasks, IVsTaskBody pTaskBody) { throw NoTasks(); }
		IVsTask IVsTaskSchedulerService.ContinueWhenAllCompletedEx(uint context, uint dwTasks, IVsTask[] pDependentTasks, uint options, IVsTaskBody pTaskBody, object pAsyncState) { throw NoTasks(); }
		IVsTaskCompletionSource IVsTaskSchedulerService.CreateTaskCompletionSource() { throw NoTasks(); }
		IVsTaskCompletionSource IVsTaskSchedulerService.CreateTaskCompletionSourceEx(uint options, object asyncState) { throw NoTasks(); }

		static Exception NoTasks()
		{
			return new NotSupportedException("The host stand-in runs no VS tasks; the package's work runs on the JoinableTaskContext.");
		}

		public int LogEntry(uint actType, string pszSource, string pszDescription)
		{
			Log.Add(pszSource + ": " + pszDescription);
			return 0;
		}

		public int LogEntryGuid(uint actType, string pszSource, string pszDescription, Guid guid) { return LogEntry(actType, pszSource, pszDescription); }
		public int LogEntryHr(uint actType, string pszSource, string pszDescription, int hr) { return LogEntry(actType, pszSource, pszDescription); }
		public int LogEntryGuidHr(uint actType, string pszSource, string pszDescription, Guid guid, int hr) { return LogEntry(actType, pszSource, pszDescription); }
		public int LogEntryPath(uint actType, string pszSource, string pszDescription, string pszPath) { return LogEntry(actType, pszSource, pszDescription); }
		public int LogEntryGuidPath(uint actType, string pszSource, string pszDescription, Guid guid, string pszPath) { return LogEntry(actType, pszSource, pszDescription); }
		public int LogEntryHrPath(uint actType, string pszSource, string pszDescription, int hr, string pszPath) { return LogEntry(actType, pszSource, pszDescription); }
		public int LogEntryGuidHrPath(uint actType, string pszSource, string pszDescription, Guid guid, int hr, string pszPath) { return LogEntry(actType, pszSource, pszDescription); }

		public void CompletePendingLazyImportsForLoadedPackages()
		{
		}
	}
}
