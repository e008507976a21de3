#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using Debug = System.Diagnostics.Debug;
using System.Globalization;
using System.Text;

using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Infragistics.Shared;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Used by the TimeSpanUITypeEditor for a editing UI.
	/// </summary>
	[ToolboxItem(false)]
	public class TimeSpanUITypeEditorControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox	txtValue;
		private System.Windows.Forms.Splitter	splitter1;
		private System.Windows.Forms.TrackBar	trackBar1;

		#region Member Variables

		private System.TimeSpan defaultValue = TimeSpan.Zero;
		#endregion Member Variables

		#region Contructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public TimeSpanUITypeEditorControl()
		{
			InitializeComponent();

			// add room for the time separator
            this.txtValue.MaxLength = 4 + this.TimeSeparator.Length;
		}
		#endregion Contructor

		#region Component Designer generated code

		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "txtValue gets added to the Control's child controls and will be disposed then")]
		private void InitializeComponent()
		{
			this.txtValue = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// txtValue
			// 
			this.txtValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(150, 20);
			this.txtValue.TabIndex = 0;
			this.txtValue.Text = "";
			this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
			this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Enabled = false;
			this.splitter1.Location = new System.Drawing.Point(0, 20);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(150, 10);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// trackBar1
			// 
			this.trackBar1.AutoSize = false;
			this.trackBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.trackBar1.Location = new System.Drawing.Point(0, 30);
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(150, 18);
			this.trackBar1.TabIndex = 2;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar1.SizeChanged += new System.EventHandler(this.trackBar1_SizeChanged);
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			// 
			// TimeSpanUITypeEditorControl
			// 
			this.Controls.AddRange(
				new System.Windows.Forms.Control[] {
													   this.trackBar1,
													   this.splitter1,
													   this.txtValue});
			this.Name = "TimeSpanUITypeEditorControl";
			this.Size = new System.Drawing.Size(150, 50);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Component Designer generated code

		#region Properties

		/// <summary>
		/// Gets/sets the default (reset to) value for the TimeSpan.
		/// </summary>
		public System.TimeSpan	DefaultValue
		{
			get
			{
				return this.defaultValue;
			}

			set
			{
				this.defaultValue = value;
			}
		}

		/// <summary>
		/// Gets/sets the minimum value the trackbar can have.
		/// </summary>
		public int MinValue
		{
			get
			{
				return this.trackBar1.Minimum;
			}

			set
			{
				this.trackBar1.Minimum = value;
			}
		}

		/// <summary>
		/// Gets/sets the maximum value the trackbar can have.
		/// </summary>
		public int MaxValue
		{
			get
			{
				return this.trackBar1.Maximum;
			}

			set
			{
				this.trackBar1.Maximum = value;
			}
		}

		/// <summary>
		/// Gets/sets the value that the trackbar will be changed by if the user 
		/// 'pages' the tracker up or down.
		/// </summary>
		public int LargeChange
		{
			get
			{
				return this.trackBar1.LargeChange;
			}

			set
			{
				this.trackBar1.LargeChange = value;
			}
		}

		/// <summary>
		/// Gets/sets the TimeSpan value. This is expected to be a whole number of minutes.
		/// </summary>
		public TimeSpan	Value
		{
			get
			{
				// Minute resolution: the slider value is the total number of minutes.
				return TimeSpan.FromMinutes( (double)this.trackBar1.Value );
			}

			set
			{
				// we only store times to a resolution of minutes.
				//
				int totalMinutes = (int)value.TotalMinutes;

				// Throws ArgumentOutOfRangeException if the minutes fall outside the slider's
				// Minimum to Maximum range, so set MinValue and MaxValue first.
				this.trackBar1.Value = totalMinutes;

				this.txtValue.Text = TimeSpanToString( value, this.TimeSeparator );
			}
		}

		private string TimeSeparator
		{
			get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator; }
		}

		/// <summary>
		/// Returns the 'perfect' size for the control.
		/// </summary>
		public static Size PreferredSize
		{
			get 
			{ 
				return new Size(150, 50); 
			}
		}

		#endregion Properties

		#region Utility method

		/// <summary>
		/// Converts the TimeSpan value to a string (intended for display in the edit field).
		/// </summary>
		/// <param name="timeSpan">The TimeSpan to convert.</param>
		/// <param name="timeSeparator">This is used to separate the hours from the minutes</param>
		/// <returns>A string.</returns>
		private static string TimeSpanToString( TimeSpan timeSpan, string timeSeparator )
		{
			StringBuilder sb = new StringBuilder( 32 );

			// Exactly one day shows as 24:00; otherwise Days is dropped and only the hour within
			// the day is shown.
			int hours   = timeSpan.TotalDays == 1 ? 24 : timeSpan.Hours;
			int minutes = timeSpan.Minutes;

			sb.Append( hours.ToString( "00" ) );
			// Use time separator
			sb.Append( timeSeparator );
			sb.Append( minutes.ToString( "00" ) );

			return sb.ToString( );
		}
		#endregion Utility method

		#region Event Handlers

		private void trackBar1_SizeChanged(object sender, System.EventArgs e)
		{
			TrackBar trackBar = sender as TrackBar;

			// Holds the slider at 18 pixels high because AutoSize is off.
			trackBar.Size = new Size( trackBar.Size.Width, 18 );

		}

		// Fired when the tracker value changes.
		private void trackBar1_ValueChanged(object sender, System.EventArgs e)
		{
			TrackBar trackBar = sender as TrackBar;
			Int32 value = trackBar.Value;

			this.txtValue.Text = TimeSpanToString( System.TimeSpan.FromMinutes( value ), this.TimeSeparator );
		}

		// Fired when the text field loses focus.
		private void txtValue_Leave(object sender, System.EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			String str = textBox.Text;

			try
			{
				// TimeSpan.Parse is culture-invariant, so a text built with a culture separator
				// other than ':' fails to parse and is reverted.
				TimeSpan ts = TimeSpan.Parse( str );
				// An out-of-range value throws here too and is reverted by the catch below.
				this.trackBar1.Value = (int)ts.TotalMinutes;
			}
			catch
			{
				// revert back				
				textBox.Text = TimeSpanToString( 
					System.TimeSpan.FromMinutes( this.trackBar1.Value ), this.TimeSeparator );
			}

		}

		// Fired when the text value changes; a complete value updates the tracker.
		private void txtValue_TextChanged(object sender, System.EventArgs e)
		{
			TextBox textBox = sender as TextBox;
			String str = textBox.Text;

            // allow room for the time separator
            if (str.Length == 4 + this.TimeSeparator.Length)
            {
                try
                {
                    TimeSpan ts = TimeSpan.Parse( str );
                    this.trackBar1.Value = (int)ts.TotalMinutes;
                }
                catch
                {
                }
            }
		}

		#endregion Event Handlers
	}
}
