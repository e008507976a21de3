/*
 * Describes a toast as a description object with Open, DisplayTime and KeepOpen. Each setter
 * stores its field and calls MarkDirty with the property name, and Type returns WebToast.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebToastDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebToast"; }
		}



		#region Open

		private bool _open;

		[ClientName("open")]
		public bool Open
		{
			get
			{
				return _open;
			}
			set
			{
				_open = value;
				MarkDirty("Open");
			}
		}
		#endregion //Open



		#region DisplayTime

		/// <summary>
		/// A double, as the Number:double metadata entry declares. No range is checked here, so
		/// zero or negative values are stored as given.
		/// </summary>
		private double _displayTime;

		[ClientName("displayTime")]
		public double DisplayTime
		{
			get
			{
				return _displayTime;
			}
			set
			{
				_displayTime = value;
				MarkDirty("DisplayTime");
			}
		}
		#endregion //DisplayTime



		#region KeepOpen

		private bool _keepOpen;

		[ClientName("keepOpen")]
		public bool KeepOpen
		{
			get
			{
				return _keepOpen;
			}
			set
			{
				_keepOpen = value;
				MarkDirty("KeepOpen");
			}
		}
		#endregion //KeepOpen
		#endregion
	}
}
