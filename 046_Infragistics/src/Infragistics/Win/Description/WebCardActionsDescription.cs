using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Portable.Runtime;
#if !SILVERLIGHT
using System.Windows.Forms;
#else
using System.Windows.Controls;
#endif

namespace Infragistics.Win.Description
{
	[DontHideAttribute]
	[DontObfuscateAttribute]
	public class WebCardActionsDescription : Description
	{
		#region Properties

		private string _orientation;
		[ClientName("orientation")]
		public string Orientation
		{
			get
			{
				return this._orientation;
			}
			set
			{
				this._orientation = value;
				this.MarkDirty("Orientation");
			}
		}

		#endregion //Properties

		#region Type

		public virtual string Type
		{
			get { return "WebCardActions"; }
		}

		#endregion // Type
	}
}
