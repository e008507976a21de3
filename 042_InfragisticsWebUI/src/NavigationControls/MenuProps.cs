using System.Web;
using System.Web.UI;
using System.Resources;
using System.Security.Permissions;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.NavigationControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.ListControls;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Specifies how fast sub-menus scroll into view.
	/// </summary>
	public enum ScrollingSpeed
	{
		/// <summary>
		/// Very slow scrolling.
		/// </summary>
		VerySlow = 0,

		/// <summary>
		/// Slow scrolling.
		/// </summary>
		Slow = 1,

		/// <summary>
		/// Normal scrolling.
		/// </summary>
		Normal = 2,

		/// <summary>
		/// Fast scrolling.
		/// </summary>
		Fast = 3,

		/// <summary>
		/// Very fast scrolling.
		/// </summary>
		VeryFast = 4,
	}

	/// <summary>
	/// Represents the method that handles a command event of the WebDataMenu.
	/// </summary>
	public delegate void WebDataMenuCommandEventHandler(object sender, WebDataMenuCommandEventArgs e);

	/// <summary>
	/// Defines the type of properties contained by the WebDataMenu class.
	/// </summary>
	public enum WebDataMenuProps
	{
		/// <summary>
		/// Specifies whether the web menu is enabled. When disabled, all of it child
		/// controls will also be disabled.
		/// </summary>
		Enabled = 2, 

		/// <summary>
		/// Specifies whether a menu item will be expanded when the item is clicked.
		/// </summary>
		EnableExpandOnClick = 3, 

		/// <summary>
		/// Specifies whether the menu is displayed as a context menu. When this is
		/// true, the menu will not visible on page load and must be displayed through
		/// user interaction or scripting.
		/// </summary>
		IsContextMenu = 4, 

		/// <summary>
		/// Specifies how fast sub-menus scroll into view
		/// </summary>
		ScrollingSpeed = 5,

		/// <summary>
		/// The number of property slots.
		/// </summary>
		Count = 6,
	}
}
