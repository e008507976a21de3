/*
 * Describes component value-changed event arguments as a description object with one string,
 * Detail. Its setter stores the value and then calls MarkDirty with the property name, even when
 * the value is unchanged.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebComponentValueChangedEventArgsDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebComponentValueChangedEventArgs"; }
		}



		#region Detail

		private string _detail;

		[ClientName("detail")]
		public string Detail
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
