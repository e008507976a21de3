using System.ComponentModel;
using System.Configuration;

namespace Infragistics.Win
{
	/// <summary>The user settings a component keeps under its settings key.</summary>
	public abstract class UltraApplicationSettingsBase : ApplicationSettingsBase
	{
		protected UltraApplicationSettingsBase( IComponent owner, string settingsKey )
			: base( owner, settingsKey )
		{
		}
	}
}
