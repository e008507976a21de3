/*
 * Describes tree selection-options event arguments, holding the new selection as an array of
 * tree-item descriptions. The setter stores the array as given and calls MarkDirty, so changes
 * made later to its elements are not reported.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebTreeSelectionOptionsEventArgsDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebTreeSelectionOptionsEventArgs"; }
		}



		#region NewSelection

		private WebTreeItemDescription[] _newSelection;

		[ClientName("newSelection")]
		public WebTreeItemDescription[] NewSelection
		{
			get
			{
				return _newSelection;
			}
			set
			{
				_newSelection = value;
				MarkDirty("NewSelection");
			}
		}
		#endregion //NewSelection
		#endregion
	}
}
