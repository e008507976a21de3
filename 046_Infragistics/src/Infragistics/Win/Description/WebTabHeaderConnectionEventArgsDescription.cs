/*
 * Describes tab-header connection event arguments. Detail is typed as this same description class,
 * so one instance can hold another. The Detail setter stores the value and calls MarkDirty.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebTabHeaderConnectionEventArgsDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebTabHeaderConnectionEventArgs"; }
		}



		#region Detail

		private WebTabHeaderConnectionEventArgsDescription _detail;

		[ClientName("detail")]
		public WebTabHeaderConnectionEventArgsDescription Detail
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
