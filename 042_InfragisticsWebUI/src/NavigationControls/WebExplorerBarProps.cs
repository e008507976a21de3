using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Drawing.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Specifies the list of available properties in the <see cref="WebExplorerBar"/>.
	/// </summary>
	internal enum WebExplorerBarProps
	{
		/// <summary>
		/// Provides support for the deprecated GroupExpandBehavior to CollapseBehavior translations.
		/// </summary>
		GroupExpandBehavior = 2,
		/// <summary>
		/// Values continue sequentially from GroupExpandBehavior at 2; none may be reused.
		/// </summary>
		GroupExpandAction = 3,
		EnableExpandButtons = 4,
		MaxGroupHeight = 5,
		SingleExpandExpanded = 6,
		/// <summary>
		/// Count stays one above the highest value here, so appending a property means raising it.
		/// </summary>
		Count = 7
	}
}
