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
	public class WebCardContentDescription : Description
	{
		#region Type

		public virtual string Type
		{
			get { return "WebCardContent"; }
		}

		#endregion // Type
	}
}
