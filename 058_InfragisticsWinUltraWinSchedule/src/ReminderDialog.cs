/*
 * Shows a window listing appointments whose reminders are due, with buttons to open, dismiss or
 * snooze them. Each list item carries its Appointment in Tag, and the appointment points back
 * through its reminderDialog field. AddAppointmentReminder sets that link; RemoveAppointment and
 * OnClosed clear it. Dismiss and Snooze change each reminder, take its item out, then call
 * OnRemindersRemoved, which closes the window when the list is empty. A one-minute timer rewrites
 * every due time; closing stops it, releases the appointments and calls
 * FireAfterCloseReminderDialog on the calendar info.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Lists the due reminders of an <see cref="UltraCalendarInfo"/>'s appointments; each can be opened,
	/// dismissed, or snoozed for a while. The calendar info shows it when a reminder becomes due.
	/// </summary>
	internal class ReminderDialog : System.Windows.Forms.Form
	{
		#region Member Variables

		/// <summary>
		/// May be null; the dialog then keeps its default styling and cannot open an appointment.
		/// </summary>
		private UltraCalendarInfo owningCalendarInfo;
		private bool touchEnabled = false;
		private string styleSetName = string.Empty;
		private bool useAppStyling = true;
		private string styleLibraryName = string.Empty;

		private Label lblSubject;
		private Label lblStart;
		private ListView lvReminders;
		private Button btnDismissAll;
		private Button btnOpenItem;
		private Button btnDismiss;
		private Label lblSnooze;
		private ComboBox cboSnooze;
		private Button btnSnooze;
		private Timer timerDueIn;

		#endregion // Member Variables

		#region Constructor

		internal ReminderDialog( UltraCalendarInfo owningCalendarInfo )
		{
			this.owningCalendarInfo = owningCalendarInfo;

			this.InitializeComponent();

			if ( null != owningCalendarInfo )
			{
				// Styling is copied once here, so later changes on the calendar info do not reach
				// an open dialog.
				this.StyleSetName = owningCalendarInfo.StyleSetName;
				this.UseAppStyling = owningCalendarInfo.UseAppStyling;
				this.StyleLibraryName = owningCalendarInfo.StyleLibraryName;

				// An owned form stays above its owner and closes with it.
				if ( null != owningCalendarInfo.DialogOwner )
					this.Owner = owningCalendarInfo.DialogOwner;
			}
		}

		/// <summary>
		/// Lays out the controls and wires their events. Double-clicking a row opens its
		/// appointment, as the open button does. The list allows several rows to be selected at
		/// once, so Dismiss and Snooze act on all of them. The snooze list gets the SnoozeTimes
		/// entries with index 1, the five-minute one, preselected.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSubject = new Label();
			this.lblStart = new Label();
			this.lvReminders = new ListView();
			this.btnDismissAll = new Button();
			this.btnOpenItem = new Button();
			this.btnDismiss = new Button();
			this.lblSnooze = new Label();
			this.cboSnooze = new ComboBox();
			this.btnSnooze = new Button();
			this.timerDueIn = new Timer();

			this.SuspendLayout();

			this.lblSubject.Location = new Point( 12, 9 );
			this.lblSubject.Size = new Size( 376, 18 );
			this.lblSubject.Font = new Font( this.Font, FontStyle.Bold );
			this.lblSubject.AutoEllipsis = true;

			this.lblStart.Location = new Point( 12, 29 );
			this.lblStart.Size = new Size( 376, 18 );

			this.lvReminders.Location = new Point( 12, 52 );
			this.lvReminders.Size = new Size( 376, 120 );
			this.lvReminders.View = View.Details;
			this.lvReminders.FullRowSelect = true;
			this.lvReminders.HideSelection = false;
			this.lvReminders.MultiSelect = true;
			this.lvReminders.Columns.Add( SR.GetString( "LDR_ReminderDialog_Subject" ), 250 );
			this.lvReminders.Columns.Add( SR.GetString( "LDR_ReminderDialog_DueIn" ), 120 );
			this.lvReminders.SelectedIndexChanged += new EventHandler( this.OnSelectedReminderChanged );
			this.lvReminders.DoubleClick += new EventHandler( this.OnOpenItem );

			this.btnDismissAll.Location = new Point( 12, 178 );
			this.btnDismissAll.Size = new Size( 100, 24 );
			this.btnDismissAll.Text = SR.GetString( "LDR_ReminderDialog_DismissAll" );
			this.btnDismissAll.Click += new EventHandler( this.OnDismissAll );

			this.btnOpenItem.Location = new Point( 182, 178 );
			this.btnOpenItem.Size = new Size( 100, 24 );
			this.btnOpenItem.Text = SR.GetString( "LDR_ReminderDialog_OpenItem" );
			this.btnOpenItem.Click += new EventHandler( this.OnOpenItem );

			this.btnDismiss.Location = new Point( 288, 178 );
			this.btnDismiss.Size = new Size( 100, 24 );
			this.btnDismiss.Text = SR.GetString( "LDR_ReminderDialog_Dismiss" );
			this.btnDismiss.Click += new EventHandler( this.OnDismiss );

			this.lblSnooze.Location = new Point( 12, 210 );
			this.lblSnooze.Size = new Size( 376, 18 );
			this.lblSnooze.Text = SR.GetString( "LDR_ReminderDialog_SnoozeLabel" );

			this.cboSnooze.Location = new Point( 12, 230 );
			this.cboSnooze.Size = new Size( 270, 21 );
			this.cboSnooze.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach ( SnoozeTimeItem item in SnoozeTimes )
				this.cboSnooze.Items.Add( item );
			this.cboSnooze.SelectedIndex = 1;

			this.btnSnooze.Location = new Point( 288, 229 );
			this.btnSnooze.Size = new Size( 100, 24 );
			this.btnSnooze.Text = SR.GetString( "LDR_ReminderDialog_Snooze" );
			this.btnSnooze.Click += new EventHandler( this.OnSnooze );

			// The due times are brought up to date every minute.
			this.timerDueIn.Interval = 60000;
			this.timerDueIn.Tick += new EventHandler( this.OnDueInTimerTick );

			this.ClientSize = new Size( 400, 264 );
			this.Controls.AddRange( new Control[] { this.lblSubject, this.lblStart, this.lvReminders, this.btnDismissAll,
				this.btnOpenItem, this.btnDismiss, this.lblSnooze, this.cboSnooze, this.btnSnooze } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = true;
			this.ShowInTaskbar = true;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.TopMost = true;

			this.ResumeLayout( false );
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// The snooze times offered, from five minutes to a week.
		/// </summary>
		private static SnoozeTimeItem[] SnoozeTimes
		{
			get
			{
				// Built anew on every read; the first entry is zero minutes.
				return new SnoozeTimeItem[]
				{
					new SnoozeTimeItem( SnoozeIntervalUnits.Minutes, 0 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Minutes, 5 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Minutes, 10 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Minutes, 15 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Minutes, 30 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Hours, 1 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Hours, 2 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Hours, 4 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Days, 1 ),
					new SnoozeTimeItem( SnoozeIntervalUnits.Days, 7 ),
				};
			}
		}

		internal bool TouchEnabled
		{
			get { return this.touchEnabled; }
			set { this.touchEnabled = value; }
		}

		/// <summary>
		/// <see cref="Infragistics.Win.AppStyling.UltraAppWinStylist.StyleSetName"/>
		/// </summary>
		[ DefaultValue( "" ) ]
		public string StyleSetName
		{
			get { return this.styleSetName; }
			set { this.styleSetName = value; }
		}

		/// <summary>
		/// <see cref="Infragistics.Win.AppStyling.UltraAppWinStylist.UseAppStyling"/>
		/// </summary>
		[ DefaultValue( true ) ]
		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set { this.useAppStyling = value; }
		}

		/// <summary>
		/// <see cref="Infragistics.Win.AppStyling.UltraAppWinStylist.StyleLibraryName"/>
		/// </summary>
		[ DefaultValue( "" ) ]
		public string StyleLibraryName
		{
			get { return this.styleLibraryName; }
			// A null name is stored as an empty string, so the getter never returns null.
			set { this.styleLibraryName = null == value ? string.Empty : value; }
		}

		/// <summary>
		/// The appointments listed, in the order of the list.
		/// </summary>
		internal Appointment[] Appointments
		{
			get
			{
				// A copy in list order, so callers can remove items from the list while walking
				// it.
				List<Appointment> list = new List<Appointment>();
				foreach ( ListViewItem item in this.lvReminders.Items )
					list.Add( (Appointment)item.Tag );
				return list.ToArray();
			}
		}

		private Appointment SelectedAppointment
		{
			get
			{
				// The first of the selected rows, or null when none is selected.
				return this.lvReminders.SelectedItems.Count > 0 ? (Appointment)this.lvReminders.SelectedItems[0].Tag : null;
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Lists the reminder of the appointment; returns false when it is already listed or has no
		/// enabled reminder.
		/// </summary>
		internal bool AddAppointmentReminder( Appointment appointment )
		{
			// An appointment without a reminder, or with a disabled one, is not listed.
			if ( null == appointment || ! appointment.HasReminder || ! appointment.Reminder.Enabled )
				return false;

			// An appointment already in the list is not added twice.
			if ( null != this.FindItem( appointment ) )
				return false;

			// Two empty subitems, filled next by SetListItemValuesFromAppointment, which finds the
			// item through its Tag.
			ListViewItem item = new ListViewItem( new string[] { string.Empty, string.Empty } );
			item.Tag = appointment;
			this.lvReminders.Items.Add( item );
			// The back link tells the appointment which dialog lists it; RemoveAppointment and
			// OnClosed clear it.
			appointment.reminderDialog = this;

			this.SetListItemValuesFromAppointment( appointment );

			// The newest reminder is the selected one.
			foreach ( ListViewItem listed in this.lvReminders.Items )
				listed.Selected = listed == item;
			this.UpdateCaption();
			// Starts the minute refresh; OnClosed stops it.
			this.timerDueIn.Enabled = true;

			return true;
		}

		/// <summary>
		/// Shows the appointment's subject and how long until it starts (or how long it is overdue) in its
		/// item of the list.
		/// </summary>
		internal void SetListItemValuesFromAppointment( Appointment appointment )
		{
			ListViewItem item = this.FindItem( appointment );
			if ( null == item )
				return;

			item.SubItems[0].Text = GetSubject( appointment );
			// Each call reads the clock, so every timer tick brings the text up to date.
			item.SubItems[1].Text = GetDueIn( appointment, DateTime.Now );

			// Refreshes the labels above the list when the changed item is the selected one.
			if ( item.Selected )
				this.OnSelectedReminderChanged( this, EventArgs.Empty );
		}

		private static string GetSubject( Appointment appointment )
		{
			// Null or empty dialog text falls back to the subject.
			return null != appointment.Reminder.DialogText && appointment.Reminder.DialogText.Length > 0
				? appointment.Reminder.DialogText
				: appointment.Subject;
		}

		/// <summary>
		/// The time until the appointment starts in its largest whole unit, or how long it is overdue.
		/// </summary>
		internal static string GetDueIn( Appointment appointment, DateTime now )
		{
			// Both times go through UltraCalendarInfo.RemoveSeconds before subtracting; a start
			// before now gives a negative span, which is flipped and flagged as overdue.
			TimeSpan span = UltraCalendarInfo.RemoveSeconds( appointment.StartDateTime ) - UltraCalendarInfo.RemoveSeconds( now );
			bool overdue = span < TimeSpan.Zero;
			if ( overdue )
				span = span.Negate();

			// Less than one minute either way reads as now.
			if ( span.TotalMinutes < 1 )
				return SR.GetString( "LDR_ReminderDialog_Now" );

			SnoozeTimeItem amount;
			// The largest unit with at least one whole part is used, truncated: 36 hours gives 1
			// day, 2 hours 30 minutes gives 2 hours, and 90 seconds gives 1 minute.
			if ( span.TotalDays >= 1 )
				amount = new SnoozeTimeItem( SnoozeIntervalUnits.Days, (int)span.TotalDays );
			else if ( span.TotalHours >= 1 )
				amount = new SnoozeTimeItem( SnoozeIntervalUnits.Hours, (int)span.TotalHours );
			else
				amount = new SnoozeTimeItem( SnoozeIntervalUnits.Minutes, (int)span.TotalMinutes );

			// The overdue string wraps the same amount text.
			return overdue ? SR.GetString( "LDR_ReminderDialog_Overdue", amount.ToString() ) : amount.ToString();
		}

		private ListViewItem FindItem( Appointment appointment )
		{
			foreach ( ListViewItem item in this.lvReminders.Items )
			{
				// Matched by reference, so only the same Appointment object is found.
				if ( item.Tag == appointment )
					return item;
			}
			return null;
		}

		/// <summary>
		/// Takes the appointment out of the list.
		/// </summary>
		private void RemoveAppointment( Appointment appointment )
		{
			ListViewItem item = this.FindItem( appointment );
			if ( null != item )
				this.lvReminders.Items.Remove( item );

			// Cleared only when it points here, so a link to another dialog is left alone.
			if ( appointment.reminderDialog == this )
				appointment.reminderDialog = null;
		}

		/// <summary>
		/// Closes the dialog when its last reminder is gone, else keeps a reminder selected.
		/// </summary>
		private void OnRemindersRemoved()
		{
			if ( 0 == this.lvReminders.Items.Count )
			{
				// An empty list closes the window, which runs OnClosed.
				this.Close();
				return;
			}

			if ( 0 == this.lvReminders.SelectedItems.Count )
				this.lvReminders.Items[0].Selected = true;

			this.UpdateCaption();
		}

		/// <summary>
		/// Turns off the reminders of the selected appointments.
		/// </summary>
		internal void Dismiss( Appointment[] appointments )
		{
			foreach ( Appointment appointment in appointments )
			{
				// With Enabled off, AddAppointmentReminder refuses this appointment until its
				// reminder is enabled again.
				appointment.Reminder.Enabled = false;
				this.RemoveAppointment( appointment );
			}
			this.OnRemindersRemoved();
		}

		/// <summary>
		/// Shows the reminders of the appointments again after the snooze time.
		/// </summary>
		internal void Snooze( Appointment[] appointments, SnoozeTimeItem snoozeTime )
		{
			foreach ( Appointment appointment in appointments )
			{
				// The reminder is handed the unit and interval of the chosen entry; the
				// zero-minute entry passes 0.
				appointment.Reminder.Snooze( snoozeTime.SnoozeIntervalUnits, snoozeTime.Interval );
				this.RemoveAppointment( appointment );
			}
			this.OnRemindersRemoved();
		}

		private Appointment[] GetSelectedAppointments()
		{
			List<Appointment> list = new List<Appointment>();
			foreach ( ListViewItem item in this.lvReminders.SelectedItems )
				list.Add( (Appointment)item.Tag );
			return list.ToArray();
		}

		private void UpdateCaption()
		{
			this.Text = SR.GetString( "LDR_ReminderDialog_Title", this.lvReminders.Items.Count );
		}

		#endregion // Methods

		#region Event handlers

		private void OnSelectedReminderChanged( object sender, EventArgs e )
		{
			Appointment appointment = this.SelectedAppointment;
			bool selected = null != appointment;

			this.lblSubject.Text = selected ? GetSubject( appointment ) : string.Empty;
			this.lblStart.Text = selected ? SR.GetString( "LDR_ReminderDialog_Start", appointment.StartDateTime.ToString( "f" ) ) : string.Empty;
			this.btnOpenItem.Enabled = selected;
			this.btnDismiss.Enabled = selected;
			this.btnSnooze.Enabled = selected;
		}

		private void OnDismissAll( object sender, EventArgs e )
		{
			this.Dismiss( this.Appointments );
		}

		private void OnDismiss( object sender, EventArgs e )
		{
			this.Dismiss( this.GetSelectedAppointments() );
		}

		private void OnSnooze( object sender, EventArgs e )
		{
			// Nothing happens when no snooze entry is chosen.
			if ( this.cboSnooze.SelectedItem is SnoozeTimeItem )
				this.Snooze( this.GetSelectedAppointments(), (SnoozeTimeItem)this.cboSnooze.SelectedItem );
		}

		private void OnOpenItem( object sender, EventArgs e )
		{
			Appointment appointment = this.SelectedAppointment;
			// Opens only the first selected appointment, and only when there is a calendar info to
			// show it.
			if ( null != appointment && null != this.owningCalendarInfo )
				this.owningCalendarInfo.DisplayAppointmentDialog( appointment );
		}

		private void OnDueInTimerTick( object sender, EventArgs e )
		{
			// Walks a copy of the list, refreshing every item's due text.
			foreach ( Appointment appointment in this.Appointments )
				this.SetListItemValuesFromAppointment( appointment );
		}

		#endregion // Event handlers

		#region Base overrides

		/// <summary>
		/// Releases the listed appointments and tells the calendar info the dialog closed.
		/// </summary>
		protected override void OnClosed( EventArgs e )
		{
			// The timer is stopped first so that no tick runs on the list being emptied.
			this.timerDueIn.Enabled = false;

			foreach ( Appointment appointment in this.Appointments )
			{
				if ( appointment.reminderDialog == this )
					appointment.reminderDialog = null;
			}
			this.lvReminders.Items.Clear();

			base.OnClosed( e );

			// Called after the base close handling, when the list is already empty.
			if ( null != this.owningCalendarInfo )
				this.owningCalendarInfo.FireAfterCloseReminderDialog();
		}

		/// <summary>
		/// Releases the timer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The timer is released only when disposing managed resources.
			if ( disposing )
				this.timerDueIn.Dispose();

			base.Dispose( disposing );
		}

		#endregion // Base overrides
	}
}
