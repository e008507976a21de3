/*
 * Manages inline editing of an appointment in the day view. StartEdit checks the request, lets
 * BeforeAppointmentEdited cancel it, brings the UI elements up to date, ends any edit in progress
 * and records the appointment and date. It then either enters edit mode at once or arms a 400 ms
 * timer whose tick does so. EnterEditMode looks up the appointment's elements again and hands the
 * embeddable element to the day view's editor provider. EndCurrentEdit guards against re-entry
 * while the editor exits, and OnDispose releases the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region InPlaceApptEditManager

	/// <summary>
	/// Helper class used to manage the inline editing of activities.
	/// </summary>
	internal class InPlaceApptEditManager
	{
        #region Member Variables

		/// <summary>
		/// Date used to find the appointment's element when edit mode starts; for edits started by
		/// the mouse only the date part is kept.
		/// </summary>
		private DateTime appointmentDate;
		private UltraDayView dayView = null;
		private Appointment appointment = null; 
		private bool restoreLastCaretPosition = false;
        private System.Windows.Forms.Timer editorDelayTimer = null;
        /// <summary>
        /// True while ExitEditMode runs, so a nested EndCurrentEdit call returns instead of
        /// re-entering.
        /// </summary>
        private bool isExitingEditMode = false;

		#endregion //Member Variables
		
		#region Constructors

		internal InPlaceApptEditManager(UltraDayView dayView)
		{
			this.dayView = dayView;
		}
		
		#endregion // Constructors

		#region Properties 

        /// <summary>
        /// The answer comes from the day view's editor provider, not from this class.
        /// </summary>
        internal bool EditInProgress
        {
            get
            {
                return dayView.EditorInfoProvider.IsInEditMode;
            }
        }
        /// <summary>
        /// True from a delayed StartEdit until the timer fires; reading it creates the timer if
        /// there isn't one yet.
        /// </summary>
        internal bool EditIsPending
        {
            get
            {
                return this.EditorDelayTimer.Enabled;
            }
        }
        internal Appointment Appointment
        {
            get
            {
                return this.appointment;
            }
        }
        internal DateTime AppointmentDate
        {
            get
            {
                return this.appointmentDate;
            }
        }

        /// <summary>
        /// Created on first use, disabled, with EditorDelayExpired as its Tick handler; OnDispose
        /// releases it.
        /// </summary>
        private System.Windows.Forms.Timer EditorDelayTimer
        {
            get
            {
                if (this.editorDelayTimer == null)
                {
                    this.editorDelayTimer = Utilities.CreateTimer();
                    this.editorDelayTimer.Enabled = false;
                    this.editorDelayTimer.Tick += new EventHandler(this.EditorDelayExpired);
                }
                return this.editorDelayTimer;
            }
        }

        #endregion //Properties

        #region Methods

            #region Public



            #endregion //Public

            #region Internal

             /// <summary>
             /// Defaults to a delayed start and treats the call as coming from the mouse.
             /// </summary>
             internal void StartEdit(Appointment appt, System.DateTime date, bool restoreLastCaretPosition)
             {
                this.StartEdit(appt, date, restoreLastCaretPosition, true);
             }

             internal void StartEdit(Appointment appt, System.DateTime date, bool restoreLastCaretPosition, bool delayEnterEditMode)
             {
                 this.StartEdit(appt, date, restoreLastCaretPosition, delayEnterEditMode, true);
             }
			 /// <summary>
			 /// Throws ArgumentNullException for a null appointment. It returns without editing
			 /// when the Office2007 mouse check fails, the appointment is already being edited or
			 /// is locked, or BeforeAppointmentEdited is cancelled.
			 /// </summary>
			 internal void StartEdit(Appointment appt, System.DateTime date, bool restoreLastCaretPosition, bool delayEnterEditMode, bool byMouse)
             {
                if (appt == null)
					throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_83")); // "appt"
				 
				if (byMouse)
				{
					date = date.Date;

					// In Office2007 style a mouse edit starts only on the activity that last got a
					// mouse down, or on the click-to-add appointment.
					if (this.dayView.ViewStyleResolved == ViewStyle.Office2007 &&
						this.dayView.LastSelectedActivityToReceiveMouseDown != appt &&
						appt != this.dayView.clickToAddAppointment)
						return;
				}
				
				if (this.dayView.EditorInfoProvider.IsActivityInEditMode(appt))
					return;

                if (appt.LockedResolved)
                    return;

                CancelableAppointmentEventArgs e = new CancelableAppointmentEventArgs(appt); 
				dayView.FireEvent(DayViewEventIds.BeforeAppointmentEdited, e);
				if (e.Cancel)
					return;

				// The auto-created appointment must be the one being edited; selections are
				// cleared and the elements rebuilt so the new appointment has an element to find
				// below.
				if (this.dayView.AutoCreatedAppointment != null)
				{
					System.Diagnostics.Debug.Assert(this.dayView.AutoCreatedAppointment == appt);

					// Clear off all selections
					//
					this.dayView.ClearSelections(false, true, false, false, false);

					if (this.dayView.DisplayAppointmentInAllDayEventArea(this.dayView.AutoCreatedAppointment))
						this.dayView.AllDayEventManager.Dirty();
			        var viewUIElement = dayView.UIElement;
			        if (viewUIElement != null)
			        {
			            viewUIElement.DirtyChildElements();
			            viewUIElement.VerifyChildElements(true);
			        }
                }

                //If this is a click-to-add areas, fake a temporary selection so we get the right 
                // UIElement for the editor to anchor to.    
                //
				if (appt == this.dayView.clickToAddAppointment)
				{
					// The click-to-add appointment is selected on its own and its day element is
					// rebuilt, so GetUIElementFromAppointment returns an element to anchor the
					// editor to.
					this.dayView.ClearSelections(false, true, false, false, false);
					appt.Selected = true;

					// Make sure the elements are verified. 
					// 
					// VerifyChildElements only verifies if the child elements are dirty, 
					// so this shouldn't cause a performance hit.
                    UIElement viewElement = this.dayView.UIElement;
				    Owner owner = appt.Owner;
				    // Looks for the day element by date and owner first, then by date alone.
				    Infragistics.Win.UltraWinSchedule.DayView.DayUIElement day = viewElement != null ? viewElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.DayUIElement), new object[] { date, owner }) as Infragistics.Win.UltraWinSchedule.DayView.DayUIElement : null;
                    if (day == null)
				        day = viewElement != null ? viewElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.DayUIElement), date) as Infragistics.Win.UltraWinSchedule.DayView.DayUIElement : null;
				    if (day != null)
                    {
                        day.DirtyChildElements();
                        day.VerifyChildElements(true);
                    }
				}

				// Both elements are checked before any pending or current edit is ended, so a
				// failed lookup leaves the current edit untouched.
				UIElement activityUIElement = this.dayView.GetUIElementFromAppointment(appt, date);
					
				if (activityUIElement == null)
				{
					System.Diagnostics.Debug.Fail("Couldn't get an AppointmentUIElement in StartEdit - not expected.");
					
					// A click-to-add appointment that has no element is dropped.
					if (appt == this.dayView.clickToAddAppointment)
						this.dayView.clickToAddAppointment = null;

					return;
				}

				EmbeddableUIElementBase embeddableElement = activityUIElement.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;
				if (embeddableElement == null)
				{
					System.Diagnostics.Debug.Fail("Couldn't get an embeddableElement in StartEdit; cannot continue.");
					return;
				}
                
                //Check to see if a delay start timer is currently enabled, in which case cancel it.
				if ( this.EditorDelayTimer.Enabled )
					this.EditorDelayTimer.Enabled = false;

                //If we are currently editing an activity, end the current edit session
				if ( EditInProgress )
					this.EndCurrentEdit(true, true);

				// Set only after the previous edit has ended, because EnterEditMode reads these
				// fields later.
				appointment = appt;
				appointmentDate = date;
				this.restoreLastCaretPosition = restoreLastCaretPosition;
				
				//The timer to delay entry into edit mode for clickless edit is setup
				// to fire upon the editor processing the access key, or its placement
				// processing a mouse up in an ActivityUIElement
				if (delayEnterEditMode)
				{
					// The interval of a Windows Forms Timer is in milliseconds, so the edit starts
					// about 400 ms later unless the timer is disabled first.
					this.EditorDelayTimer.Interval = 400;
					this.EditorDelayTimer.Enabled = true;
				}
				else
				{
					//Ensure the timer is disabled
					this.EditorDelayTimer.Enabled = false;
					this.EnterEditMode();
				}
			}

            /// <summary>
            /// Returns at once if an exit is already under way; the flag is cleared in finally, so
            /// an exception from ExitEditMode doesn't block later exits.
            /// </summary>
            internal void EndCurrentEdit(bool forceExit, bool commitChanges)
            {
                if (this.isExitingEditMode)
                    return;
                this.isExitingEditMode = true;
                try
                {
                    dayView.EditorInfoProvider.ExitEditMode(forceExit, commitChanges);
                }
                finally
                {
                    this.isExitingEditMode = false;
                }
            }
			#endregion //Internal
			
		    #region Private

		    /// <summary>
		    /// Disables, unhooks and disposes the timer only if it was ever created.
		    /// </summary>
		    internal void OnDispose()
            {
                if (this.editorDelayTimer != null)
                {
                    this.editorDelayTimer.Enabled = false;
                    this.editorDelayTimer.Tick -= new EventHandler(this.EditorDelayExpired);
                    this.editorDelayTimer.Dispose();
                }
            }

            private void EditorDelayExpired(object source, System.EventArgs e)
            {
                // Ignores a tick that arrives after the timer was disabled, and disables the timer
                // so the edit starts only once.
                if (!this.EditorDelayTimer.Enabled)
                    return;
                this.EditorDelayTimer.Enabled = false;

                this.EnterEditMode();
            }

            private void EnterEditMode()
            {
                // A double-click received during the delay cancels this entry and is consumed by
                // clearing the flag.
                if (this.dayView.DoubleClickReceived)
                {
                    this.dayView.DoubleClickReceived = false;
				
                    return;
                }

                if (this.dayView.UIElement == null)
                    return;
			
                // The elements are looked up again because the view may have been rebuilt since
                // StartEdit; debug builds fail when none is found.
                UIElement activityUIElement = this.dayView.GetUIElementFromAppointment(this.appointment, this.appointmentDate);
				
                if ( activityUIElement == null)
                {
                    System.Diagnostics.Debug.Fail("Couldn't get an AppointmentUIElement in EnterEditMode - not expected.");
                    return;
                }


                EmbeddableUIElementBase embeddableElement = activityUIElement.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;
                if ( embeddableElement == null)
                {
                    System.Diagnostics.Debug.Fail("Couldn't get an EmbeddableUIElementBase in EnterEditMode.");
                    return;
                }

                this.dayView.EditorInfoProvider.EnterEditModeOnActivity(this.Appointment, embeddableElement);
            }

            #region EnsureFontFitsInEditor
            /// <summary>
            /// Shrinks the font one point at a time until the height of "Wy" fits the element's
            /// inner height. The loop runs only while the size is at least 8, so it can end at 7: a
            /// 10-point font that fits at 9 stops at 9, and one still too tall at 8 becomes 7 and
            /// stops. A null element leaves the appearance unchanged.
            /// </summary>
            internal void EnsureFontFitsInEditor(ref AppearanceData appearance, EmbeddableUIElementBase embeddableElement)
            {
                if (embeddableElement == null)
                    return;
                    
                bool fontOK  = false;
                while (appearance.FontData.SizeInPoints >= 8 && fontOK == false )
                {
                    if (this.dayView.MeasureString(appearance, null, "Wy").Height > embeddableElement.RectInsideBorders.Height)
                                appearance.FontData.SizeInPoints -= 1;
                    else
                        fontOK = true;
                }
            }
            #endregion EnsureFontFitsInEditor

            #region FontStyleFromAppearance
            /// <summary>
            /// Builds a FontStyle by OR-ing in Bold, Italic, Underline and Strikeout for each font
            /// flag set to DefaultableBoolean.True; Default and False add nothing.
            /// </summary>
            private FontStyle FontStyleFromAppearance(AppearanceData appearance)
            {
                FontStyle fontStyle = FontStyle.Regular;
                if (appearance.FontData.Bold == DefaultableBoolean.True)
                    fontStyle |= FontStyle.Bold;

                if (appearance.FontData.Italic == DefaultableBoolean.True)
                    fontStyle |= FontStyle.Italic;

                if (appearance.FontData.Underline == DefaultableBoolean.True)
                    fontStyle |= FontStyle.Underline;

                if (appearance.FontData.Strikeout == DefaultableBoolean.True)
                    fontStyle |= FontStyle.Strikeout;

                return fontStyle;
            }
            #endregion FontStyleFromAppearance

            #endregion //Private
        #endregion //Methods
    }

	#endregion //InPlaceApptEditManager
}
