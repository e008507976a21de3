/*
 * Describes tree-item component event arguments whose Detail is a tree-item description. The
 * setter stores the reference as given and calls MarkDirty with Detail.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebTreeItemComponentEventArgsDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebTreeItemComponentEventArgs"; }
		}



		#region Detail

		private WebTreeItemDescription _detail;

		[ClientName("detail")]
		public WebTreeItemDescription Detail
		{
			get
			{
				return _detail;
			}
			set
			{
				_detail = value;
				MarkDirty("Detail");
			}
		}
		#endregion //Detail
		#endregion
	}
}
