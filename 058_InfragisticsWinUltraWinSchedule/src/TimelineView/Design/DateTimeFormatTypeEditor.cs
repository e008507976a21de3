/*
 * Provides a property-grid drop-down for choosing the header text format string of a timeline
 * interval. EditValue finds the interval being edited in the descriptor context, either directly
 * or through a PrimaryIntervalPropertyGridWrapper subclass, and stores a format category and the
 * current format in fields. The DateTimeFormatsListBox getter then builds a fresh list box from
 * those fields, which fills itself with format strings, each shown next to a sample rendering.
 * Clicking an item or pressing Enter closes the drop-down, and EditValue returns the chosen format
 * string, or the original value if nothing usable was picked.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;
using System.Globalization;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
	/// <summary>
	/// A drop down editor that provides commonly used <see cref="DateTimeFormatInfo"/> format strings
	/// and their values.
	/// </summary>
	[System.Security.Permissions.PermissionSet( System.Security.Permissions.SecurityAction.InheritanceDemand, Name="FullTrust")]
	[System.Security.Permissions.PermissionSet( System.Security.Permissions.SecurityAction.LinkDemand, Name="FullTrust")]
	public class DateTimeFormatTypeEditor : UITypeEditor
	{
		#region GetEditStyle

		/// <summary>
		/// Overriden. Returns drop down UITypeEditorEditStyle
		/// </summary>
		/// <returns><b>UITypeEditorEditStyle.DropDown</b></returns>
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle( System.ComponentModel.ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.DropDown;
		}

		#endregion //GetEditStyle

		#region EditValue

		/// <summary>
		/// Overriden. Performs the drop down behavior
		/// </summary>
		public override object EditValue( System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			// Stored in a field because the DateTimeFormatsListBox getter passes it to the new
			// list box, so it must be set before that getter runs.
			this.edSvc = (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) );

			IFormatProvider formatProvider = value as IFormatProvider;

			// With no context, format and initialValue keep whatever an earlier call on this
			// editor instance left, or the field defaults of DayOrWeek and an empty string.
			if ( context != null )
			{
				TimeInterval ti = context.Instance is TimeInterval
					? context.Instance as TimeInterval
					: context.Instance is PrimaryIntervalPropertyGridWrapperTimeInterval
					? ( (PrimaryIntervalPropertyGridWrapperTimeInterval)context.Instance ).TimeInterval
					: null;

				DateInterval di = context.Instance is DateInterval
					? context.Instance as DateInterval
					: context.Instance is PrimaryIntervalPropertyGridWrapperDateInterval
					? ( (PrimaryIntervalPropertyGridWrapperDateInterval)context.Instance ).DateInterval
					: null;

				// Checked in order: any time interval gives Time; a date interval in Months gives
				// Month; one in Years gives Year; anything else, including no interval at all,
				// gives DayOrWeek. For example, a DateInterval in Years offers only "yyyy" and
				// "yy".
				this.format = null != ti
					? DateTimeFormat.Time 
					: null != di && DateIntervalUnits.Months == di.IntervalUnits
					? DateTimeFormat.Month
					: null != di && DateIntervalUnits.Years == di.IntervalUnits
					? DateTimeFormat.Year
					: DateTimeFormat.DayOrWeek;

				// Null when the instance is neither kind of interval, in which case the list box
				// selects nothing at first.
				this.initialValue = null != ti ? ti.HeaderTextFormat : null != di ? di.HeaderTextFormat : null;

			}

			// The getter creates a new list box on each access, so the items reflect the current
			// culture and the format chosen above.
			_DateTimeFormatsListBox lb = this.DateTimeFormatsListBox;

			// DropDownControl returns only once the drop-down closes, so the selection read below
			// is the user's final choice.
			this.edSvc.DropDownControl( lb );

			_DateTimeFormatsListBox.ListItem li = lb.SelectedItem as _DateTimeFormatsListBox.ListItem;

			// If no item is selected, or the selected item has an empty value, the editor returns
			// the value it was given.
			value = null != li && !string.IsNullOrEmpty( li.Value ) ? li.Value : value;

			return value;
		}
			
		#endregion // EditValue

		#region DateTimeFormatsListBox

		private _DateTimeFormatsListBox DateTimeFormatsListBox
		{
			get
			{
				this.lstDateTimeFormats = new _DateTimeFormatsListBox( this.edSvc, this.format, this.initialValue );
				this.lstDateTimeFormats.BorderStyle = System.Windows.Forms.BorderStyle.None;
				// Fixed size in pixels, wide enough for a format string plus its sample text.
				this.lstDateTimeFormats.Size = new System.Drawing.Size(360, 200);
				return this.lstDateTimeFormats;
			}
		}
		#endregion //DateTimeFormatsListBox

		#region Private Vars

		private IWindowsFormsEditorService edSvc = null;
		private _DateTimeFormatsListBox lstDateTimeFormats = null;
		private DateTimeFormat format = DateTimeFormat.DayOrWeek;
		private string initialValue = string.Empty;

		#endregion //Private Vars

		#region _DateTimeFormatsListBox

		internal class _DateTimeFormatsListBox : System.Windows.Forms.ListBox
		{
			private IWindowsFormsEditorService edSvc = null;
			private bool isPopulating = false;
			private DateTimeFormat formats = DateTimeFormat.DayOrWeek;

			public _DateTimeFormatsListBox
				(
				IWindowsFormsEditorService edSvc,
                DateTimeFormat formats,
				string initialValue
				)
			{
				this.edSvc = edSvc;
				this.formats = formats;

				// Populating first gives the Text setter below items it can select from.
				this.Populate();

                if (!(string.IsNullOrEmpty(initialValue)))
					this.Text = initialValue;
			}

			protected override void OnClick( EventArgs e )
			{
				base.OnClick (e);

				// Clicks only close the drop-down outside population, so filling the list cannot
				// end the edit early.
				if ( false == this.isPopulating )
					edSvc.CloseDropDown();
			}

			protected override void OnKeyDown( System.Windows.Forms.KeyEventArgs e )
			{
				base.OnKeyDown (e);

				// Enter closes the drop-down but keeps the current selection, which EditValue then
				// returns.
				if ( e.KeyCode == System.Windows.Forms.Keys.Return )
					edSvc.CloseDropDown();
			}

			public string Value
			{
				get
				{
					ListItem li = this.SelectedItem as ListItem;
					// An empty string stands for no selection.
					return null != li ? li.Value : string.Empty;
				}
			}

			private bool Populate()
			{               
                try
                {
                    this.isPopulating = true;
                    this.Items.Clear();

                    // Use a dictionary when building the list so we don't
                    // have duplicates.
                    //
                    System.Globalization.DateTimeFormatInfo formatInfo
                        = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;

                    // The culture's patterns can repeat, and repeat further once seconds are
                    // stripped, which is why a dictionary collects them below.
                    string[] patterns = formatInfo.GetAllDateTimePatterns();
                    // Today at 09:00 gives time patterns a clear sample; "HH" renders as "09".
                    DateTime dt = DateTime.Today.AddHours(9);

                    // Only the keys matter; each key is a format string and the null values are
                    // never read.
                    System.Collections.Generic.Dictionary<string, object> existingFormats 
                        = new System.Collections.Generic.Dictionary<string,object>(patterns.Length, StringComparer.InvariantCulture);

					switch ( this.formats )
					{
						// Month and Year use fixed lists only; culture patterns are merged in just
						// for Time and DayOrWeek.
						case DateTimeFormat.Month:
                            existingFormats.Add( "MMMMM", null );
                            existingFormats.Add( "MMM", null );                            
                            existingFormats.Add( "y", null );
							break;
						case DateTimeFormat.Year:
                            existingFormats.Add( "yyyy", null );
                            existingFormats.Add( "yy", null );
							break;
						case DateTimeFormat.Time:
						case DateTimeFormat.DayOrWeek:
                            bool isTimeFormat = this.formats == DateTimeFormat.Time;
                            bool isDateFormat = !isTimeFormat;

                            if ( isTimeFormat )
                            {
                                existingFormats.Add( "t", null );
                                existingFormats.Add( "T", null );
                                existingFormats.Add( "htt", null );
                                existingFormats.Add( "HH", null );
                            }
                            else
                            {
                                existingFormats.Add( "d", null );
                                existingFormats.Add( "D", null );
                                existingFormats.Add( "ddd", null );
                                existingFormats.Add( "dddd", null );
                                existingFormats.Add( "M", null );
                            }

                            for (int i = 0; i < patterns.Length; i++ )
                            {
                                // A pattern counts as a time format when it starts with "h" or
                                // "H"; every other pattern, including ones that mix date and time,
                                // counts as a date format.
                                bool isPatternTimeFormat = patterns[i].StartsWith( "h", StringComparison.InvariantCultureIgnoreCase);

                                bool isPatternDateFormat = !isPatternTimeFormat;

                                // skip patterns that don't match the kind of format we are looking for
                                if (isPatternTimeFormat && !isTimeFormat )
                                {
                                    continue;
                                }
                                else if ( isPatternDateFormat && !isDateFormat )
                                    continue;

                                string format = patterns[i];

                                // seconds aren't supported - don't include them
                                format = format.Replace(":s", string.Empty);
                                // Traced on "HH:mm:ss": removing ":s" gives "HH:mms", and removing
                                // "s" then gives "HH:mm".
                                format = format.Replace("s", string.Empty);

                                // After stripping, "h:mm:ss tt" becomes "h:mm tt", so a pattern
                                // already present is added only once.
                                if ( !existingFormats.ContainsKey( format) )
                                    existingFormats.Add( format, null );
                            }

							break;
					}

                    foreach ( System.Collections.Generic.KeyValuePair<string, object> kvp in existingFormats )
                    {
                        string format = kvp.Key;
                        string formatted = string.Empty;

                        // If we cannot format the custom string then skip it
                        // as it must be invalid.
                        //
                        try
                        {
                            // DateTime.ToString throws FormatException for a format it cannot use,
                            // and such formats are left out of the list.
                            formatted = dt.ToString(format);
                        }
                        catch
                        {
                            continue;
                        }

                        // Shows the format and its sample together, for example "HH (09)".
                        string text = string.Format("{0} ({1})", format, formatted );

                        System.Windows.Forms.ListBox.ObjectCollection items = this.Items;

                        // The item keeps the raw format as its value and the combined string as
                        // its text; ToString returns the text, which is what the list box
                        // displays.
                        ListItem li = new ListItem( format, text );

                        items.Add( li );
                    }
                }
                finally
                {
                    // Runs even if population throws, so OnClick can close the drop-down again
                    // afterwards.
                    this.isPopulating = false;
                }

				// Always true; the constructor ignores the result.
				return true;
			}

			#region ListItem class

			internal class ListItem
			{
				private string value = null;
				private string text = null;

				internal ListItem( string value, string text )
				{
					this.value = value;
					this.text = text;
				}

				internal string Value
				{
					get
					{
						return this.value;
					}
				}

				internal string Text
				{
					get
					{
						return this.text;
					}
				}

				public override string ToString()
				{
					return this.Text;
				}
			}

			#endregion ListItem class
		}

		#endregion _DateTimeFormatsListBox

		#region Enum DateTimeFormat

		/// <summary>
		/// Set by EditValue from the edited interval, and decides which formats Populate offers.
		/// </summary>
		internal enum DateTimeFormat
		{
			Time,
			DayOrWeek,
			Month,
			Year
		}

		#endregion //Enum DateTimeFormat

    }
}
