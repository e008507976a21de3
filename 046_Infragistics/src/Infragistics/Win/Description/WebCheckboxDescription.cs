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
	public class WebCheckboxDescription : WebCheckboxBaseDescription
	{
		#region Properties

		private bool _indeterminate;
		[ClientName("indeterminate")]
		public bool Indeterminate
		{
			get
			{
				return this._indeterminate;
			}
			set
			{
				this._indeterminate = value;
				this.MarkDirty("Indeterminate");
			}
		}

		#endregion //Properties

		#region Type

		public override string Type
		{
			get { return "WebCheckbox"; }
		}

		#endregion // Type
	}
}
