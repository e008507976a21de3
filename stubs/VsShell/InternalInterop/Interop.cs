// Stand-in for Visual Studio's internal interop types (Microsoft.Internal.VisualStudio.Interop ships only
// with the IDE) that the VS SDK's package framework names while it sites a package and creates and loads its
// options pages: the service types it asks its host for and the interfaces it calls on what the host hands
// back. Only those members; the host stand-in implements them.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;

[assembly: AssemblyVersion("17.0.0.0")]

namespace Microsoft.Internal.VisualStudio.Shell.Interop
{
	[Guid("1f6b7c33-52d9-4b2e-9d1e-0a4c6e3f8a01")]
	public interface SVsUnifiedSettingsManager { }

	/// <summary>The state of one UI context.</summary>
	public class ContextStateInfo
	{
		public UIContextState State;
	}

	public delegate void UnderLockCallback(ContextStateInfo[] uiContextInfo);

	[Guid("1f6b7c33-52d9-4b2e-9d1e-0a4c6e3f8a05")]
	public interface IVsUIContextManagerPrivate
	{
		void InvokeCallbackUnderLock(Guid[] contextGuids, UnderLockCallback callback);
	}

	/// <summary>Finishes the settings imports deferred until their packages load, before a page loads its settings.</summary>
	[Guid("1f6b7c33-52d9-4b2e-9d1e-0a4c6e3f8a06")]
	public interface IVsProfileLazyImportControl
	{
		void CompletePendingLazyImportsForLoadedPackages();
	}
}
