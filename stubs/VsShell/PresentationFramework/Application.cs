// Stand-in for WPF's application object (PresentationFramework, which Mono lacks). Visual Studio is a WPF
// application: the VS SDK's ThreadHelper takes the IDE's UI thread from Application.Current's dispatcher.
// A host that creates this object on its UI thread plays that part. The SDK's assemblies also carry WPF's
// theme attribute, which a reader of their attributes resolves. Nothing else of WPF is here.
using System.Reflection;
using System.Windows.Threading;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
	public class Application : DispatcherObject
	{
		public Application()
		{
			Current = this;
		}

		public static Application Current { get; private set; }
	}

	public enum ResourceDictionaryLocation { None, SourceAssembly, ExternalAssembly }

	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class ThemeInfoAttribute : Attribute
	{
		public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation)
		{
		}
	}
}
