namespace Infragistics.Win.UltraWinSchedule
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Security.Permissions;
	using System.Windows.Forms.Design;

	#region LogicalDayTimeSpanTypeEditor

	/// <summary>
	/// Edits a span of minutes of the logical day in a drop-down slider.
	/// </summary>
	[PermissionSet( SecurityAction.LinkDemand, Name = "FullTrust" )]
	[PermissionSet( SecurityAction.InheritanceDemand, Name = "FullTrust" )]
	public abstract class LogicalDayTimeSpanTypeEditor : UITypeEditor
	{
		private readonly int minMinutes;
		private readonly int maxMinutes;
		private readonly TimeSpan defaultValue;

		internal LogicalDayTimeSpanTypeEditor( int minMinutes, int maxMinutes, TimeSpan defaultValue )
		{
			this.minMinutes = minMinutes;
			this.maxMinutes = maxMinutes;
			this.defaultValue = defaultValue;
		}

		/// <summary>
		/// The value is edited in a drop-down.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Drops down the slider and returns the span chosen in it.
		/// </summary>
		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			IWindowsFormsEditorService edSvc = provider != null
				? (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) )
				: null;

			if ( edSvc == null || ! ( value is TimeSpan ) )
				return value;

			using ( TimeSpanUITypeEditorControl control = new TimeSpanUITypeEditorControl( ) )
			{
				control.MinValue = this.minMinutes;
				control.MaxValue = this.maxMinutes;
				control.LargeChange = 60;
				control.DefaultValue = this.defaultValue;
				control.Value = (TimeSpan)value;

				edSvc.DropDownControl( control );
				return control.Value;
			}
		}
	}

	#endregion // LogicalDayTimeSpanTypeEditor

	#region LogicalDayOffsetTypeEditor

	/// <summary>
	/// Edits the LogicalDayOffset of an UltraCalendarInfo (-23:59 to 23:59).
	/// </summary>
	public class LogicalDayOffsetTypeEditor : LogicalDayTimeSpanTypeEditor
	{
		/// <summary>
		/// Creates the editor.
		/// </summary>
		public LogicalDayOffsetTypeEditor( ) : base( -1439, 1439, TimeSpan.Zero )
		{
		}
	}

	#endregion // LogicalDayOffsetTypeEditor

	#region LogicalDayDurationTypeEditor

	/// <summary>
	/// Edits the LogicalDayDuration of an UltraCalendarInfo (00:01 to 24:00).
	/// </summary>
	public class LogicalDayDurationTypeEditor : LogicalDayTimeSpanTypeEditor
	{
		/// <summary>
		/// Creates the editor.
		/// </summary>
		public LogicalDayDurationTypeEditor( ) : base( 1, 1440, UltraCalendarInfo.defaultLogicalDayDuration )
		{
		}
	}

	#endregion // LogicalDayDurationTypeEditor
}
