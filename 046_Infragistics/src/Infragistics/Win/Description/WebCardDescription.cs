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
	public class WebCardDescription : Description
	{
		#region Properties

		private bool _elevated;
		[ClientName("elevated")]
		public bool Elevated
		{
			get
			{
				return this._elevated;
			}
			set
			{
				this._elevated = value;
				this.MarkDirty("Elevated");
			}
		}

		#endregion //Properties

		#region Type

		public virtual string Type
		{
			get { return "WebCard"; }
		}

		#endregion // Type
	}
}
