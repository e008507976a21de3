/*
 * Describes value-changed event arguments with one string, Details, marked with the client name
 * details. Its setter stores the value and calls MarkDirty with Details.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebValueChangedEventArgsDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebValueChangedEventArgs"; }
		}



		#region Details

		private string _details;

		[ClientName("details")]
		public string Details
		{
			get
			{
				return _details;
			}
			set
			{
				_details = value;
				MarkDirty("Details");
			}
		}
		#endregion //Details
		#endregion
	}
}
