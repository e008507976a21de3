using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;

using System.Security.Permissions;
using System.IO;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>Base class for all schedule controls that display <see cref="Activity">activities</see>.</summary>
	[InfragisticsFeature( Version = "9.2", FeatureName = "UltraTimeLineView" )]
	public abstract class ControlWithActivityBase : UltraScheduleControlBase
	{
		#region Member Variables

		/// <summary>
		/// These fields are created lazily by their properties and released in Dispose.
		/// </summary>
		UltraScheduleControlBaseEmbeddableEditorOwner embeddableEditorOwner = null;
		EmbeddableEditorBase appointmentEditor = null;
		System.ComponentModel.Component appointmentEditorComponent = null;
		/// <summary>
		/// This holds a component name that still has to be resolved. It is set when the component
		/// cannot be bound yet, and it is cleared after the first lookup attempt or after an
		/// explicit assignment.
		/// </summary>
		string appointmentEditorComponentName = null;
		EditorWithText defaultEditor = null;
		Cursor dragCursor = null;
		Cursor dragPlusCursor = null;

		#endregion //Member Variables

		#region "Methods"

		#region ControlWithActivityBase

		/// <summary>
		/// Constructor
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This abstract class does not have a public constructor.
		/// </para>
		/// </remarks>
		protected ControlWithActivityBase()
		{
		}

		// MD 12/20/07 - BR26985
		// Use internal abstract methods instead of protected virtual methods since protected methods are not callable from 
		// the UltraScheduleControlBaseEmbeddableEditorOwner class which is no longer a nested class in UltraTimeLineView.

		internal abstract IEmbeddableEditorOwner GetIEmbeddableEditorOwnerImplementation();
		/// <summary>
		/// Together with GetCurrentState, this decides which keys IsInputKey claims for the
		/// control.
		/// </summary>
		internal abstract KeyActionMappingsBase GetKeyActionMappings();
		internal abstract long GetCurrentState();
	

		#endregion //ControlWithActivityBase

		#endregion //Methods

		#region --------- NEW PROPERTIES - WIN32 LAYER ---------
		#region AppointmentEditor

		/// <summary>
		/// Provides an <see cref="EmbeddableEditorBase"/> for editing appointment subject.
		/// </summary>
		/// <remarks>
		/// <p class="body">When an appointment is in edit mode, then instead of displaying its <see cref="Appointment.Subject"/> as static text, 
		/// the scheduler will create an instance of the cell's editor. If <b>AppointmentEditor</b> 
		/// is not assigned, or if <b>AppointmentEditorComponent</b> does not provide an editor, then the scheduler will use 
		/// an instance of the default text editor, <see cref="Infragistics.Win.EditorWithText"/>.</p>
		/// </remarks>
		/// <seealso cref="AppointmentEditorComponent"/>
		/// <seealso cref="ResetAppointmentEditor"/>
		/// <seealso cref="ShouldSerializeAppointmentEditor"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EmbeddableEditorBase AppointmentEditor
		{
			get
			{
				return this.appointmentEditor;
			}
			set
			{
				if ( value != this.appointmentEditor )
				{
					this.appointmentEditor = value;
					this.NotifyPropChange( PropertyIds.AppointmentEditor );
				}
			}
		
		}
		
		/// <summary>
		/// Resets the <see cref="AppointmentEditor"/> property to its default value.
		/// </summary>
		/// <seealso cref="AppointmentEditor"/>
		/// <seealso cref="ShouldSerializeAppointmentEditor"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointmentEditor()
		{
			this.AppointmentEditor = null;
		}

		/// <summary>
		/// Determines if <see cref="AppointmentEditor"/> property should be serialized by the code generator.
		/// </summary>
		/// <seealso cref="AppointmentEditor"/>
		/// <seealso cref="ResetAppointmentEditor"/>
		public bool ShouldSerializeAppointmentEditor()
		{
			return ( null != this.appointmentEditor );
		}

		/// <summary>
		/// Gets or sets a component containing an <see cref="EmbeddableEditorBase"/> for editing appointment subject.
		/// </summary>
		/// <remarks>
		/// <p class="body">When an appointment is in edit mode, then instead of displaying its <see cref="Appointment.Subject"/> as static text, 
		/// the scheduler will create an instance of the cell's editor. If <b>AppointmentEditorComponent</b> is not assigned, 
		/// or if the component does not implement <see cref="IProvidesEmbeddableEditor"/>, then the scheduler will use an instance of the 
		/// default text editor, <see cref="Infragistics.Win.EditorWithText"/>.</p>
		/// </remarks>
		/// <seealso cref="AppointmentEditor"/>
		/// <seealso cref="ResetAppointmentEditorComponent"/>
		/// <seealso cref="ShouldSerializeAppointmentEditorComponent"/>
		[TypeConverter( typeof( Infragistics.Win.EmbeddableEditorBase.EmbeddableEditorComponentConverter ) )]
		[LocalizedDescription("LDR_P_AppointmentEditorComponent")]
		[LocalizedCategory("LC_Behavior")]
		[InfragisticsFeature( Version = "9.2", FeatureName="ControlContainerEditor" )]
		public System.ComponentModel.Component AppointmentEditorComponent
		{
			get
			{
				// The name is resolved against the form only once the control is fully initialized
				// and not being disposed. Before that, FindForm may not yet return the hosting
				// form.
				if ( this.appointmentEditorComponent == null &&
					this.appointmentEditorComponentName != null &&
					!this.IsInitializing &&
					!this.Disposing &&
					!this.IsDisposed )
				{
					try
					{
						// The form search needs window access. The assert lets partially trusted
						// callers run the lookup when Utilities.CanAssert allows it.
						UIPermission uiPerm = new UIPermission( UIPermissionWindow.AllWindows );
						if ( Utilities.CanAssert )
							uiPerm.Assert();
        
						System.ComponentModel.Component cmp = Utilities.FindContainedComponentByName( this.FindForm(), this.appointmentEditorComponentName );
						// A found component that does not provide an editor is dropped. This
						// matches the type check in the setter.
						if ( cmp as IProvidesEmbeddableEditor != null )
							this.appointmentEditorComponent = cmp;

						// The name is cleared even when nothing matched, so a failed lookup is not
						// repeated on later reads.
						this.appointmentEditorComponentName = null;
					}
					catch( System.Security.SecurityException )
					{
					}
				}
				return this.appointmentEditorComponent;
			}
			set
			{
				if ( value != this.appointmentEditorComponent )
				{
					// Only components that provide an editor are accepted. Null is allowed and
					// resets the property.
					if ( value != null && !( value is IProvidesEmbeddableEditor ) )
						throw new ArgumentException( SR.GetString("LER_Exception_EditorComponent") );
					
					this.appointmentEditorComponent = value;
					// An explicit assignment replaces any name that is still waiting to be
					// resolved.
					this.appointmentEditorComponentName = null;
					this.NotifyPropChange( PropertyIds.AppointmentEditorComponent );
				}
			}
		}

		/// <summary>
		/// Resets the <see cref="AppointmentEditorComponent"/> property to its default value.
		/// </summary>
		/// <seealso cref="AppointmentEditorComponent"/>
		/// <seealso cref="ShouldSerializeAppointmentEditorComponent"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointmentEditorComponent()
		{
			this.AppointmentEditorComponent = null;
		}

		/// <summary>
		/// Determines if <see cref="AppointmentEditorComponent"/> property should be serialized by the code generator.
		/// </summary>
		/// <seealso cref="AppointmentEditorComponent"/>
		/// <seealso cref="ResetAppointmentEditorComponent"/>
		public bool ShouldSerializeAppointmentEditorComponent()
		{
			return ( null != this.appointmentEditorComponent );
		}

		/// <summary>
		/// The order of precedence is: the AppointmentEditor property, then the component's editor,
		/// then a shared EditorWithText. The component branch assumes the setter's type check, so
		/// the cast result is not tested for null. This getter reads the component field directly
		/// and does not trigger the name lookup.
		/// </summary>
		internal EmbeddableEditorBase AppointmentEditorResolved
		{
			get
			{
				// first, attempt to get editor property
				if ( null != this.appointmentEditor )
					return this.appointmentEditor;
				else if ( null != this.appointmentEditorComponent )
				{
					// next, attempt to get the component's editor	
					IProvidesEmbeddableEditor ipee = this.appointmentEditorComponent as IProvidesEmbeddableEditor;
					return ipee.Editor;
				}
				// otherwise, return the default editor
				else
				{
					// The default editor is created once and kept. Dispose unhooks it and releases
					// it.
					if ( null == this.defaultEditor )
						this.defaultEditor = new EditorWithText();

					return this.defaultEditor;
				}
			}
		}

		#endregion //AppointmentEditor
		#endregion //--------- NEW PROPERTIES - WIN32 LAYER ---------
		#region --------- MISCELLANEOUS ---------

        #region EmbeddableEditorOwner

        internal UltraScheduleControlBaseEmbeddableEditorOwner EmbeddableEditorOwner
		{
			get
			{
				// The owner wraps the implementation supplied by the derived class, so it is
				// created on first use and not in the constructor, which runs before the derived
				// class is ready.
				if ( null == this.embeddableEditorOwner )
					this.embeddableEditorOwner = new UltraScheduleControlBaseEmbeddableEditorOwner( this.GetIEmbeddableEditorOwnerImplementation() );

				return this.embeddableEditorOwner;
			}
		}

        #endregion //EmbeddableEditorOwner
        #region DragCursor/DragPlusCursor

        internal Cursor DragCursor
		{
			get
			{
				if ( this.dragCursor == null )
				{
							
					Type myType = typeof( ControlWithActivityBase );
					// The cursor is loaded from a resource embedded next to this type's namespace.
					// The stream is closed right after the cursor has been built from it.
					Stream st = myType.Module.Assembly.GetManifestResourceStream( myType, "DRAGMOVE.CUR" );
					this.dragCursor = new Cursor( st );
					st.Close();
				}
				return this.dragCursor;
			}
		}

		internal Cursor DragPlusCursor
		{
			get
			{
				if ( this.dragPlusCursor == null )
				{
							
					Type myType = typeof( ControlWithActivityBase );
					// The copy variant of the drag cursor is loaded the same way and is disposed
					// together with the move cursor.
					Stream st = myType.Module.Assembly.GetManifestResourceStream( myType, "DragMovePlus.cur" );
					this.dragPlusCursor = new Cursor( st );
					st.Close();

				}
				return this.dragPlusCursor;
			}
		}
        #endregion //DragCursor/DragPlusCursor
        #endregion --------- MISCELLANEOUS ---------
        #region --------- HELPERS AND DATA CLASSES ---------

		#region ActivitySortComparer

		// SSP 5/15/08 BR32789
		// Added ActivitySortComparer class. Result of Compare from Appointment and Holiday is not consistent. 
		// So changed the comparer function to return 0 when all the aspects are equal.
		//
		internal class ActivitySortComparer : IComparer, IComparer<ActivityBase>
		{
			/// <summary>
			/// Compares the specified activity (Appointment or Holiday) and returns integer 
			/// indicating whether activity 1 falls before, after or has the same position (start date or end date) 
			/// as activity 2.
			/// </summary>
			/// <param name="obj1">Appointment or Holiday.</param>
			/// <param name="obj2">Appointment or Holiday</param>
			/// <returns>Integer indicating whether activity 1 falls before, after or has the same position as activity 2.</returns>
			public static int Compare(object obj1, object obj2)
			{
				// Every field starts at its default, so an object that is not an Appointment,
				// Holiday or Note compares as a zero-length, non all-day item at DateTime.MinValue
				// with an empty subject.
				DateTime start1 = DateTime.MinValue;
				DateTime start2 = DateTime.MinValue;

				DateTime end1 = DateTime.MinValue;
				DateTime end2 = DateTime.MinValue;

				string subject1 = string.Empty;
				string subject2 = string.Empty;

				bool allDay1 = false;
				bool allDay2 = false;

				Appointment app1 = obj1 as Appointment;
				Appointment app2 = obj2 as Appointment;

				Holiday hol1 = obj1 as Holiday;
				Holiday hol2 = obj2 as Holiday;

				Note note1 = obj1 as Note;
				Note note2 = obj2 as Note;

				TimeSpan duration1 = TimeSpan.Zero;
				TimeSpan duration2 = TimeSpan.Zero;

				if (null != app1)
				{
					start1 = app1.StartDateTime;
					end1 = app1.EndDateTime;
					subject1 = app1.Subject;
					allDay1 = app1.AllDayEvent;
				}
				else if (null != hol1)
				{
					start1 = hol1.StartDate;
					// A holiday ends NumberOfDays whole days after its start date, so a two-day
					// holiday starting on the 3rd ends at midnight on the 5th.
					end1 = hol1.StartDate.AddDays(hol1.NumberOfDays);
					subject1 = hol1.Name;
					allDay1 = true;
				}
				else if (null != note1)
				{
					// A note covers its whole day. The start is the date's midnight and the end is
					// 1439 minutes later, which is 23:59 on the same day.
					start1 = note1.Date.Date;
					end1 = start1.AddMinutes((double)1439);
					subject1 = note1.Description;
					allDay1 = true;
				}

				if (null != app2)
				{
					start2 = app2.StartDateTime;
					end2 = app2.EndDateTime;
					subject2 = app2.Subject;
					allDay2 = app2.AllDayEvent;
				}
				else if (null != hol2)
				{
					start2 = hol2.StartDate;
					// This uses the same whole-day span as the first holiday, so two holidays of
					// equal length get equal durations.
					end2 = hol2.StartDate.AddDays(hol2.NumberOfDays);
					subject2 = hol2.Name;
					allDay2 = true;
				}
				else if (null != note2)
				{
					// This uses the same midnight-to-23:59 span as the first note, so two notes on
					// one day tie on start and duration.
					start2 = note2.Date.Date;
					end2 = start2.AddMinutes((double)1439);
					subject2 = note2.Description;
					allDay2 = true;
				}

				// Durations are taken after both sides are filled in. A longer span sorts first
				// further down, so a holiday lasting several days comes ahead of a shorter
				// activity starting at the same moment.
				duration1 = end1.Subtract(start1);
				duration2 = end2.Subtract(start2);

				// Notes are checked before any date. Every note sorts after every appointment or
				// holiday, whatever the dates.
				if ((null == note1) && (null != note2))
				{
					return -1;
				}
				if ((null != note1) && (null == note2))
				{
					return 1;
				}

				// This test compares calendar days only. The multi-day rule below can place one
				// appointment ahead of another even when it starts later on the same day.
				if (start1.Date == start2.Date)
				{
					if ((null != app1) && (null != app2))
					{
						// SSP 8/19/08 BR33337
						// task and events with same start dates are supposed to be drawn before multi-day spanning events.
						// 
						if (app1.IsMultiDay)
						{
							if (!app2.IsMultiDay)
								return -1;
						}
						if (app2.IsMultiDay)
						{
							if (!app1.IsMultiDay)
								return 1;
						}
					}
				}
				// If both appointments are multi-day or both single-day, or the days differ, the
				// exact start time decides the order.
				if (start1 < start2)
				{
					return -1;
				}
				else if (start1 > start2)
				{
					return 1;
				}

				// For equal starts, the longer activity comes first, which is why the durations
				// were subtracted above.
				if (duration1 > duration2)
				{
					return -1;
				}
				else if (duration1 < duration2)
				{
					return 1;
				}

				// For equal start and duration, an all-day item comes before a timed one. Holidays
				// and notes always count as all-day.
				if (allDay1 && !allDay2)
				{
					return -1;
				}
				else if (allDay2 && !allDay1)
				{
					return 1;
				}

				// Start times have already been shown equal above, so this second start test never
				// decides the result.
				if (start1 < start2)
				{
					return -1;
				}
				else if (start1 > start2)
				{
					return 1;
				}
					
				// Subject ties are broken with culture-sensitive string comparison. A null
				// Appointment.Subject on the first side would throw here, while a null only on the
				// second side compares as smaller.
				if (subject1 != subject2)
				{
					return subject1.CompareTo(subject2);
				}

				// The type ordering is applied last, after all the values are equal: holiday, then
				// appointment, then note. Returning 0 only when every aspect matches keeps the
				// comparison symmetric, so Compare(a, b) and Compare(b, a) never both return -1.
				if ((null != hol1) && (null == hol2))
				{
					return -1;
				}
				if ((null == hol1) && (null != hol2))
				{
					return 1;
				}
				if ((null != app1) && (null == app2))
				{
					return -1;
				}
				if ((null == app1) && (null != app2))
				{
					return 1;
				}
				// Notes were already split from non-notes at the top of the method, so this pair
				// of checks never changes the result.
				if ((null != note1) && (null == note2))
				{
					return -1;
				}
				if ((null == note1) && (null != note2))
				{
					return 1;
				}
				return 0;
			}

			#region IComparer Members

			/// <summary>
			/// Both interface implementations forward to the static Compare, so sorting an
			/// ArrayList and sorting a List&lt;ActivityBase&gt; give the same order.
			/// </summary>
			int IComparer.Compare(object x, object y)
			{
				return Compare(x, y);
			}

			#endregion

			#region IComparer<ActivityBase> Members

			int IComparer<ActivityBase>.Compare(ActivityBase x, ActivityBase y)
			{
				return Compare(x, y);
			}

			#endregion
		}

		#endregion // ActivitySortComparer

		#endregion //--------- HELPERS AND DATA CLASSES ---------

        #region Events

        #region AppointmentEvents

        /// <summary>
        /// These objects are private keys into the Events list. Each event needs its own distinct
        /// instance.
        /// </summary>
        private static readonly Object EVENT_APPOINTMENTSDRAGGING = new Object();
        private static readonly Object EVENT_APPOINTMENTSRESIZING = new Object();
        private static readonly Object EVENT_APPOINTMENTSDRAGDROP = new Object();
        private static readonly Object EVENT_APPOINTMENTSRESIZED = new Object();

        /// <summary>
		/// Occurs during appointment drag operation.
		/// </summary>
		[ LocalizedDescription( "LD_ControlWithActivityBase_E_AppointmentsDragging" ) ]
		public event AppointmentsDraggingHandler AppointmentsDragging
		{
			add
			{
				this.Events.AddHandler( EVENT_APPOINTMENTSDRAGGING, value );
			}
			remove
			{
				this.Events.RemoveHandler( EVENT_APPOINTMENTSDRAGGING, value );
			}
		}

		/// <summary>
		/// Occurs when an appointment is being resized.
		/// </summary>
		[ LocalizedDescription( "LD_ControlWithActivityBase_E_AppointmentResizing" ) ]
		public event AppointmentResizingHandler AppointmentResizing
		{
			add
			{
				this.Events.AddHandler( EVENT_APPOINTMENTSRESIZING, value );
			}
			remove
			{
				this.Events.RemoveHandler( EVENT_APPOINTMENTSRESIZING, value );
			}
		}

		/// <summary>
		/// Occurs when drag operation ends (i.e. mouse button released).
		/// </summary>
		[ LocalizedDescription( "LD_ControlWithActivityBase_E_AppointmentsDragDrop" ) ]
		public event AppointmentsDragDropHandler AppointmentsDragDrop
		{
			add
			{
				this.Events.AddHandler( EVENT_APPOINTMENTSDRAGDROP, value );
			}
			remove
			{
				this.Events.RemoveHandler( EVENT_APPOINTMENTSDRAGDROP, value );
			}
		}

		/// <summary>
		/// Occurs when an appointment has been resized.
		/// </summary>
		[ LocalizedDescription("LD_ControlWithActivityBase_E_AppointmentResized" ) ]
		public event AppointmentResizedHandler AppointmentResized
		{
			add
			{
				this.Events.AddHandler( EVENT_APPOINTMENTSRESIZED, value );
			}
			remove
			{
				this.Events.RemoveHandler( EVENT_APPOINTMENTSRESIZED, value );
			}
		}


        /// <summary>
        /// The arguments are cast with 'as', so an argument of the wrong type reaches the handler
        /// as null instead of throwing here. Ids not listed here are ignored.
        /// </summary>
        internal void FireEvent(ControlWithActivityBaseEventIds eventId, EventArgs eventArgs)
		{
			switch (eventId)
			{
				case ControlWithActivityBaseEventIds.AppointmentsDragging:
					this.OnAppointmentsDragging(eventArgs as AppointmentsDraggingEventArgs);
					break;
				case ControlWithActivityBaseEventIds.AppointmentResizing:
					this.OnAppointmentResizing(eventArgs as AppointmentResizingEventArgs);
					break;
				case ControlWithActivityBaseEventIds.AppointmentsDragDrop:
					this.OnAppointmentsDragDrop(eventArgs as AppointmentsDragDropEventArgs);
					break;
				case ControlWithActivityBaseEventIds.AppointmentResized:
					this.OnAppointmentResized(eventArgs as AppointmentResizedEventArgs);
					break;
			}

		}
		#endregion //AppointmentEvents
		#endregion //Events

        #region Event Invokation

		#region AppointmentEvents

        /// <summary>
		/// Raises the <see cref="AppointmentsDragging"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnAppointmentsDragging( AppointmentsDraggingEventArgs e )
		{
			AppointmentsDraggingHandler handler = this.Events[EVENT_APPOINTMENTSDRAGGING] as AppointmentsDraggingHandler;
			if ( null == handler )
				return;

			handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AppointmentResizing"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnAppointmentResizing( AppointmentResizingEventArgs e )
		{
			AppointmentResizingHandler handler = this.Events[EVENT_APPOINTMENTSRESIZING] as AppointmentResizingHandler;
			if ( null == handler )
				return;

			handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AppointmentsDragDrop"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnAppointmentsDragDrop( AppointmentsDragDropEventArgs e )
		{
			AppointmentsDragDropHandler handler = this.Events[EVENT_APPOINTMENTSDRAGDROP] as AppointmentsDragDropHandler;
			if ( null == handler )
				return;

			handler( this, e );
		}

		/// <summary>
		/// Raises the <see cref="AppointmentResized"/> event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected virtual void OnAppointmentResized( AppointmentResizedEventArgs e )
		{
			AppointmentResizedHandler handler = this.Events[EVENT_APPOINTMENTSRESIZED] as AppointmentResizedHandler;
			if ( null == handler )
				return;

			handler( this, e );
		}

		#endregion //AppointmentEvents
		#endregion //Event Invokation

        #region UI

        #region DateTimeFromPoint

		/// <summary>
		/// Returns the <see cref="DateTime"/> corresponding to the specified point.
		/// </summary>
		/// <param name="point">Point coordinates relative to control parent.</param>
		/// <returns>DateTime point corresponding to the specified coordinates. If not found null.</returns>
		public virtual System.Nullable<DateTime> DateTimeFromPoint( System.Drawing.Point point )
		{
			System.Nullable<DateTime> ret = null;

			// The element is searched from the innermost element at the point outward, up to the
			// first one whose context is a DateTime.
			UIElement dateElement = DateElementFromPoint( point );
			if ( null != dateElement )
			{
				// The context is boxed. The cast to DateTime and then to Nullable gives the value,
				// or null when there is no context.
				object o = dateElement.GetContext(typeof(System.DateTime) );
				return ( null != o ) ? (System.Nullable<DateTime>)(DateTime)o : null;	
			}
		
			return ret;
		}

		#endregion //DateTimeFromPoint

		#region DateElementFromPoint

    
		internal virtual UIElement DateElementFromPoint( System.Drawing.Point point )
		{
			return this.ElementFromPointHelper( point, typeof( System.DateTime ) );
		}
    
    
		#endregion //DateElementFromPoint

		#region OwnerFromPoint

		/// <summary>
		/// Returns the <see cref="Owner"/> corresponding to the specified point.
		/// </summary>
		/// <param name="point">Point coordinates relative to control parent.</param>
		/// <returns>Owner corresponding to the specified coordinates. If not found null.</returns>
		public Owner OwnerFromPoint( System.Drawing.Point point )
		{
			UIElement element = this.ElementFromPointHelper( point, typeof( Owner ) );
			return null != element ? (Owner)element.GetContext( typeof( Owner ) ) : null;
		}
		#endregion //OwnerFromPoint

		#region ElementFromPointHelper

		/// <summary>
		/// The search walks up through the parents from the innermost element at the point.
		/// Subclasses of the context type are accepted too, so a derived Owner type still matches.
		/// The result is null when there is no root element or no match.
		/// </summary>
		private UIElement ElementFromPointHelper( System.Drawing.Point point, System.Type typeOfContext )
		{
			UIElement topElement = this.ControlUIElement;
			UIElement elem = null != topElement ? topElement.ElementFromPoint( point ) : null;
			while ( null != elem )
			{
				object o = elem.GetContext( typeOfContext );				
				if ( null != o && ( o.GetType() == typeOfContext || o.GetType().IsSubclassOf( typeOfContext ) ) )
				{
					return elem;
				}
				
				elem = elem.Parent;
			}
		
			return null;
		}

		#endregion //ElementFromPointHelper

        #region SelectOnAppointmentResizingHelper

		// AS 12/3/07 WTA 13864
		// Moved from AppointmentArea. We want to make sure we set the selection when the mouse is first pressed.
		// This way if we drag the appointment but drop it outside the control, the selection will still
		// change so the user will know...e.g. they selected one appointment, clicked on a resizing area of
		// a 2nd, dragged it outside the control and dropped it. When this occurs, we still want to have the 
		// 2nd appointment get selected.
		//
		internal void SelectOnAppointmentResizingHelper(Appointment appointment, AppointmentResizeSelectionAction selectionAction)
		{
			// This runs when the mouse is pressed, before the drag starts. A resize that is
			// dropped outside the control still leaves the selection updated.
			SelectedAppointmentsCollection selection = this.CalendarInfo.SelectedAppointments;

			switch ( selectionAction )
			{
				case AppointmentResizeSelectionAction.PreserveExistingSelection:
					break;
				case AppointmentResizeSelectionAction.ClearExistingSelection:
					selection.Clear();
					break;
				case AppointmentResizeSelectionAction.SelectOnlyThisAppointment:
					// The second argument to AddHelper is taken to make this appointment the only
					// selection. PreserveExistingSelection leaves the selection untouched.
					selection.AddHelper( new Appointment[] { appointment }, true );
					break;
			}
		}
		#endregion // SelectOnAppointmentResizingHelper

		#region EnterEditMode

		internal bool EnterEditMode(Appointment appointment, System.Type appointmentElementType )
		{
			UIElement containerElement = this.ControlUIElement;

			if ( null != containerElement && appointmentElementType != null )
			{
				// The child elements are rebuilt first so that an appointment element exists for
				// the current layout before it is searched for.
				containerElement.DirtyChildElements( false );
				containerElement.VerifyChildElements( );

				// The appointment element is matched by both element type and appointment context.
				// The editable part is the embeddable element nested inside it.
				UIElement o = containerElement.GetDescendant( appointmentElementType, appointment );
				EmbeddableUIElementBase embeddableElement = null != o ? o.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase : null;

				if ( null != embeddableElement )
				{
					// If the appointment is not currently in edit mode, enter edit mode.
					//
					IEmbeddableEditorOwner editorOwner = this as IEmbeddableEditorOwner;
					// The derived control is expected to implement IEmbeddableEditorOwner.
					// Otherwise the cast gives null and this call throws.
					editorOwner.EnterEditModeOnActivity( appointment, embeddableElement );

					// If it enterd edit mode successfully, return true so activation is preserved.
					return editorOwner.IsActivityInEditMode( appointment );
				}
			}

			return false;
		}

        #endregion //EnterEditMode

		#region IsInputKey

		// SSP 6/26/08 BR34231
		// Overrode IsInputKey.
		// 
		/// <summary>
		/// Called by WinForms internal logic to determine if given key needs to be preprocessed.
		/// </summary>
		/// <param name="keyData">Keys.</param>
		/// <returns>If true then the key event will be preprocessed for the given key event.</returns>
		protected override bool IsInputKey( Keys keyData )
		{
			// Keys are claimed only while focus is inside the control, so key mappings do not take
			// keys away from other controls on the form.
			if ( ! this.ContainsFocus )
				return false;

			// A key is treated as input whenever a mapping exists for the current state, even if
			// the base control would not treat it that way.
			if ( this.GetKeyActionMappings( ).IsKeyMapped( keyData, this.GetCurrentState( ) ) )
				return true;

			return base.IsInputKey( keyData );
		}

		#endregion // IsInputKey

		#endregion //UI

        #region Dispose

		/// <summary>
		/// Unless you have overriden this method, it is unlikely that you would need to call it.
		/// To dispose of the object properly call <see cref="UltraControlBase.Dispose()"/>.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Unhook events from the editors to release any references to the 
				// control. Defect MPB-6155
				if ( null != this.defaultEditor )
				{
					// Each editor is unhooked before it is disposed, so its events no longer
					// reference the control.
					this.HookEditorEvents( this.defaultEditor, true );

					this.defaultEditor.Dispose();
					this.defaultEditor = null;
				}
				if ( null != this.appointmentEditorComponent )
				{
					IProvidesEmbeddableEditor ipee = this.appointmentEditorComponent as IProvidesEmbeddableEditor;

					// The component field is read directly here, so a component name that was
					// never resolved leaves nothing to release.
					this.HookEditorEvents( ipee.Editor, true );

					this.appointmentEditorComponent.Dispose();
					this.appointmentEditorComponent = null;
				}
				if ( null != this.appointmentEditor )
				{
					this.HookEditorEvents( this.appointmentEditor, true );

					this.appointmentEditor.Dispose();
					this.appointmentEditor = null;
				}

				if ( this.dragCursor != null )
				{
					this.dragCursor.Dispose();
					this.dragCursor = null;
				}

				if ( this.dragPlusCursor != null )
				{
					this.dragPlusCursor.Dispose();
					this.dragPlusCursor = null;
				}
			}

			base.Dispose ( disposing );
		}

        /// <summary>
		/// HookEditorEvents
		/// </summary>
		/// <param name="editor"></param>
		/// <param name="unhook"></param>
		internal virtual void HookEditorEvents( EmbeddableEditorBase editor, bool unhook )
		{
			Debug.Fail("HookEditorEvents not implemented");
		}

        #endregion //Dispose
    }

    /// <summary>
	/// Class that defines common data members for cancelable drag events.
	/// </summary>
	public class CancelableAppointmentDragEventArgs : CancelEventArgs
	{
		private DateTime initialDateTime = DateTime.MinValue;
		private DateTime newDateTime = DateTime.MinValue;
		
		/// <summary>
		/// CancelableAppointmentDragEventArgs.
		/// </summary>
		/// <param name="initialDateTime"></param>
		/// <param name="newDateTime"></param>
		public CancelableAppointmentDragEventArgs( DateTime initialDateTime, DateTime newDateTime )
		{
			this.initialDateTime = initialDateTime;
			this.newDateTime = newDateTime;
		}

		#region InitialDateTime

		/// <summary>
		/// Returns the date/time of the entity being dragged prior to the operation.
		/// </summary>
		public DateTime InitialDateTime
		{ 
			get
			{
				return this.initialDateTime;
			}
		}

		#endregion //InitialDateTime
	
		#region NewDateTime

		/// <summary>
		/// Returns the date/time of the entity being dragged after the operation.
		/// </summary>
		/// <remarks>
		/// This property may change during drag operation.
		/// </remarks>
		public DateTime NewDateTime
		{ 
			get
			{
				return this.newDateTime;
			}
		}
		
		#endregion //NewDateTime
	}

	/// <summary>
	/// Event arguments for <see cref="ControlWithActivityBase.AppointmentsDragging"/> event.
	/// </summary>
	public class AppointmentsDraggingEventArgs : CancelableAppointmentDragEventArgs
	{
		
		private ReadOnlyAppointmentsCollection appointments = null;
		/// <summary>
		/// The allow flags start as true. Handlers can restrict the drag by turning them off.
		/// </summary>
		private AppointmentDragPhase phase = AppointmentDragPhase.Beginning;
		
		private bool allowOwnerChange = true;
		private bool allowCopy = true;

		private Owner initialOwner = null;
		private Owner newOwner = null;

		private Cursor moveCursor = null;
		private Cursor copyCursor = null;

		private Keys keyState = Keys.None;

		/// <summary>
		/// AppointmentsDraggingEventArgs.
		/// </summary>
		public AppointmentsDraggingEventArgs( AppointmentDragPhase phase,
											 ReadOnlyAppointmentsCollection appointments,
											 DateTime initialDateTime,
											 DateTime newDateTime,
											 Owner initialOwner,
											 Owner newOwner,
											 Keys keyState ) : base( initialDateTime, newDateTime )
		{
			this.appointments = appointments;
			this.phase = phase;
			this.initialOwner = initialOwner;
			this.newOwner = newOwner;
			this.keyState = keyState;
		}
		
		#region Appointments

		/// <summary>
		/// Returns the appointments being dragged.
		/// </summary>
		public ReadOnlyAppointmentsCollection Appointments
		{ 
			get
			{
				return this.appointments;
			}
		}

		#endregion //Appointments

		#region Phase

		/// <summary>
		/// Returns the current drag phase.
		/// </summary>
		public AppointmentDragPhase Phase
		{ 
			get
			{
				return this.phase;
			}
		}

		#endregion //Phase
	
		#region AllowOwnerChange

		/// <summary>
		/// Gets or sets whether the owner of the appointment can be changed.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// <b>AllowOwnerChange</b> property determines whether drop target can be changed while dragging the appointment. By default it's <b>true</b>,
		/// and if set to <b>false</b>, the scheduler will only allow dragging the appointment to its new position horizontally.</p>
		/// </remarks>
		public bool AllowOwnerChange
		{ 
			get
			{
				return this.allowOwnerChange;
			}
			set
			{
				this.allowOwnerChange = value;
			}
		}
		
		#endregion //AllowOwnerChange
	
		#region AllowCopy

		/// <summary>
		/// Gets or sets whether the appointment can be copied.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// <b>AllowCopy</b> property determines whether the appointment can be copied during drag operation by pressing 'Control' key on the keyboard.
		/// By default it's <b>true</b>, and if set to <b>false</b> the scheduler will not copy the appointment even if the 'Control' key is pressed
		/// while dragging the appointment.</p>
		/// </remarks>
		public bool AllowCopy
		{ 
			get
			{
				return this.allowCopy;
			}
			set
			{
				this.allowCopy = value;
			}
		}
		
		#endregion //AllowCopy

		#region HasCopies

		/// <summary>
		/// Determines whether the appointment has copies.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// <b>HasCopies</b> specifies if more than one appointments are copied. By default the scheduler copies only one appointment the user is dragging.
		/// This property can also be used to determine if 'Control' key is pressed during drag operation.</p>
		/// <p class="note">This is read-only property and value is determined based on 'Control' key state during drag operation.</p>
		/// <seealso cref="AllowCopy"/>
		/// </remarks>
		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public bool HasCopies
		{ 
			get
			{
				// A copy needs both the permission and the Control key held in the key state
				// captured for this event.
				return this.allowCopy && ( this.keyState & Keys.Control ) == Keys.Control;
			}
		}
		
		#endregion //HasCopies

		#region InitialOwner

		/// <summary>
		/// Returns the owner of the appointment prior to appointment being dragged.
		/// </summary>
		public Owner InitialOwner
		{ 
			get
			{
				return this.initialOwner;
			}
		}
		
		#endregion //InitialOwner
	
		#region NewOwner

		/// <summary>
		/// Returns the new owner of the appointment being dragged.
		/// </summary>
		public Owner NewOwner
		{ 
			get
			{
				return this.newOwner;
			}
		}
		
		#endregion //NewOwner

		#region MoveCursor
	
		/// <summary>
		/// Gets or sets the cursor to be used when the appointment is being moved.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property allows settings the cursor to be displayed during <i>move</i> operation.</p>
		/// </remarks>
		public Cursor MoveCursor
		{ 
			get
			{
				return this.moveCursor;
			}
			set
			{
				this.moveCursor = value;
			}
		}
		
		#endregion //MoveCursor

		#region CopyCursor
	
		/// <summary>
		/// Gets or sets the cursor to be used when the appointment is being copied.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property allows settings the cursor to be displayed during <i>copy</i> operation.</p>
		/// </remarks>
		public Cursor CopyCursor
		{ 
			get
			{
				return this.copyCursor;
			}
			set
			{
				this.copyCursor = value;
			}
		}
		
		#endregion //CopyCursor

		
	}

	/// <summary>
	/// Event arguments for <see cref="ControlWithActivityBase.AppointmentResizing"/> event.
	/// </summary>
	public class AppointmentResizingEventArgs : CancelableAppointmentDragEventArgs
	{
		private Appointment appointment = null;
		private AppointmentResizePhase phase = AppointmentResizePhase.Beginning;
		private AppointmentResizeType resizeType = AppointmentResizeType.AdjustEndDateTime;
		/// <summary>
		/// The selection action starts as PreserveExistingSelection and is changed only by the
		/// setter. The constructor does not set it.
		/// </summary>
		private AppointmentResizeSelectionAction selectionAction = AppointmentResizeSelectionAction.PreserveExistingSelection;

		/// <summary>
		/// AppointmentResizingEventArgs.
		/// </summary>
		/// <param name="phase"></param>
		/// <param name="appointment"></param>
		/// <param name="resizeType"></param>
		/// <param name="initialDateTime"></param>
		/// <param name="newDateTime"></param>
		public AppointmentResizingEventArgs( AppointmentResizePhase phase,
											 Appointment appointment,
											 AppointmentResizeType resizeType,
											 DateTime initialDateTime,
											 DateTime newDateTime ) : base( initialDateTime, newDateTime )
		{
			this.appointment = appointment;
			this.phase = phase;
			this.resizeType = resizeType;
		}

		#region Appointment

		/// <summary>
		/// Returns the appointment being resized.
		/// </summary>
		public Appointment Appointment
		{ 
			get
			{
				return this.appointment;
			}
		}
		
		#endregion //Appointment
	
		#region Phase

		/// <summary>
		/// Returns the current resize phase.
		/// </summary>
		public AppointmentResizePhase Phase
		{ 
			get
			{
				return this.phase;
			}
		}
		
		#endregion //Phase

		#region ResizeType

		/// <summary>
		/// Returns the current resize operation type.
		/// </summary>
		public AppointmentResizeType ResizeType
		{ 
			get
			{
				return this.resizeType;
			}
		}
		
		#endregion //ResizeType
	
		#region SelectionAction

		/// <summary>
		/// Gets or sets the behavior for selection after drop operation.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This property determines selection behavior after drag/drop operation is completed. In other words, it determines whether appointments should be selected when user drags or resizes appointments.</p>
		/// </remarks>
		public AppointmentResizeSelectionAction SelectionAction
		{ 
			get
			{
				return this.selectionAction;
			}
			set
			{
				this.selectionAction = value;
			}
		}
		
		#endregion //SelectionAction
	

	}

	/// <summary>
	/// Event arguments for <see cref="ControlWithActivityBase.AppointmentsDragDrop"/> event.
	/// </summary>
	public class AppointmentsDragDropEventArgs : EventArgs
	{
		/// <summary>
		/// The field has three states so that an unset value can be told apart from an explicit
		/// false. The public getter reports Default as false.
		/// </summary>
		private DefaultableBoolean clearSelectedAppointments = DefaultableBoolean.Default;
		private ReadOnlyAppointmentsCollection appointments = null;
		private Owner initialOwner = null;
		private Owner newOwner = null;
		private bool hasCopies = false;
		private ReadOnlyAppointmentsCollection copiedAppointments = null;

		/// <summary>
		/// AppointmentsDragDropEventArgs 
		/// </summary>
		/// <param name="appointments"></param>
		/// <param name="copiedAppointments"></param>
		/// <param name="initialOwner"></param>
		/// <param name="newOwner"></param>
		/// <param name="hasCopies"></param>
		public AppointmentsDragDropEventArgs( ReadOnlyAppointmentsCollection appointments,
											  ReadOnlyAppointmentsCollection copiedAppointments,											 
											  Owner initialOwner,
											  Owner newOwner,
											  bool hasCopies ) : base()
		{
			this.appointments = appointments;
			this.copiedAppointments = copiedAppointments;
			this.initialOwner = initialOwner;
			this.newOwner = newOwner;
			this.hasCopies = hasCopies;
		}
		
		#region Appointments

		/// <summary>
		/// Returns the appointments being dragged.
		/// </summary>
		public ReadOnlyAppointmentsCollection Appointments
		{ 
			get
			{
				return this.appointments;
			}
		}

		#endregion //Appointments

		#region CopiedAppointments

		/// <summary>
		/// Returns the copied appointments if the appointment was dragged with the control key pressed.
		/// </summary>
		public ReadOnlyAppointmentsCollection CopiedAppointments
		{
			get
			{
				// The copied list is returned only when copies were made. Otherwise the result is
				// null, even if a list was passed in.
				return this.HasCopies ? this.copiedAppointments : null;
			}

		}

		#endregion //CopiedAppointments

		#region InitialOwner

		/// <summary>
		/// Returns the owner of the appointment prior to appointment being dragged.
		/// </summary>
		public Owner InitialOwner
		{ 
			get
			{
				return this.initialOwner;
			}
		}
		
		#endregion //InitialOwner
	
		#region NewOwner

		/// <summary>
		/// Returns the new owner of the appointment being dragged.
		/// </summary>
		public Owner NewOwner
		{ 
			get
			{
				return this.newOwner;
			}
		}
		
		#endregion //NewOwner

		#region ClearSelectedAppointments

		/// <summary>
		/// Determines whether existing appointment selection should be cleared upon drop operation.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// <b>ClearSelectedAppointments</b> property sets the clearing of appointment selection at the end of drag operation. Currently selected appointments can either stay selected or can be deselected based on this property setting. 
		/// </p>
		/// </remarks>
		public bool ClearSelectedAppointments
		{ 
			get
			{
				return this.clearSelectedAppointments == DefaultableBoolean.True;
			}
			set
			{
				this.clearSelectedAppointments = value ? DefaultableBoolean.True : DefaultableBoolean.False;
			}
		}

		/// <summary>
		/// This exposes the raw three-state value so that internal code can apply its own default
		/// when no handler set it.
		/// </summary>
		internal DefaultableBoolean ClearSelectedAppointmentsActual
		{
			get
			{
				return this.clearSelectedAppointments;
			}
		}
		
		#endregion //ClearSelectedAppointments

		#region HasCopies

		/// <summary>
		/// Determines whether drag operation initiated copies.
		/// </summary>
		public bool HasCopies
		{
			get
			{
				return this.hasCopies;
			}
		}

		#endregion //HasCopies
	
	}

	/// <summary>
	/// Event arguments for <see cref="ControlWithActivityBase.AppointmentResized"/> event.
	/// </summary>
	public class AppointmentResizedEventArgs : EventArgs
	{
		private Appointment appointment = null;
		private AppointmentResizeType resizeType = AppointmentResizeType.AdjustEndDateTime;
		private bool enterEditMode = false;

		/// <summary>
		/// AppointmentResizedEventArgs.
		/// </summary>
		/// <param name="appointment"></param>
		/// <param name="resizeType"></param>
		public AppointmentResizedEventArgs( Appointment appointment,
											AppointmentResizeType resizeType ) : base()
		{
			this.appointment = appointment;
			this.resizeType = resizeType;
		}
		
		#region Appointment

		/// <summary>
		/// Returns the appointment that was resized.
		/// </summary>
		public Appointment Appointment
		{ 
			get
			{
				return this.appointment;
			}
		}
		
		#endregion //Appointment
	
		#region ResizeType

		/// <summary>
		/// Returns the type of the resize operation.
		/// </summary>
		public AppointmentResizeType ResizeType
		{ 
			get
			{
				return this.resizeType;
			}
		}

		#endregion //ResizeType

		#region EnterEditMode

		/// <summary>
		/// Enter Edit mode for appointment after resizing. By default this is false.
		/// </summary>
		public bool EnterEditMode
		{ 
			get
			{
				return this.enterEditMode;
			}
			set
			{
				this.enterEditMode = value;
			}
		}
		#endregion //EnterEditMode

		
	}

    /// <summary>
    /// An read-only collection of <see cref="Appointment"/> objects.
    /// </summary>
    public class ReadOnlyAppointmentsCollection : SubObjectsCollectionBase, System.Collections.Generic.IEnumerable<Appointment>, System.Collections.IEnumerable
    {
        #region Private Vars


        /// <summary>
        /// The list is created on first use. IndexOf reads the field directly and returns -1 while
        /// it is still null.
        /// </summary>
        private List<Appointment> internalList = null;

        #endregion //Private Vars

        #region Constructor

        internal ReadOnlyAppointmentsCollection()
        {
        }

        #endregion //Constructor

        #region Properties

        #region Internal Properties

        #region InternalList

        internal System.Collections.Generic.List<Appointment> InternalList
        {
            get
            {
                if (this.internalList == null)
                    this.internalList = new System.Collections.Generic.List<Appointment>();

                return this.internalList;
            }
        }

        #endregion //InternalList

        #endregion //Internal Properties

        #region Public Properties

        #region this[int]

        /// <summary>
		/// Returns the indicated element in the collection.
		/// </summary>
		public Appointment this[ int index ] { get { return this.InternalList[ index ]; } }

		#endregion //this[int]

        #endregion //Public Properties

        #endregion //Properties

        #region Methods

        #region Internal Methods

        #region FromSelectedAppointmentsCollection

        /// <summary>
        /// Locked appointments are left out, so the result can be shorter than the selection, or
        /// even empty.
        /// </summary>
        internal static ReadOnlyAppointmentsCollection FromSelectedAppointmentsCollection( SelectedAppointmentsCollection selectedAppointments )
		{
			ReadOnlyAppointmentsCollection appointments = new ReadOnlyAppointmentsCollection( );

			appointments.InternalList.Clear( );

			foreach ( Appointment appointment in selectedAppointments )
			{
				// Skip locked appointments.
				//
				if ( appointment.LockedResolved )
					continue;

				appointments.InternalList.Add( appointment );
			}

			return appointments;
		}

		#endregion //FromSelectedAppointmentsCollection

		#region FromList

		internal static ReadOnlyAppointmentsCollection FromList( IList list )
		{
			// A null list gives null and not an empty collection. Items that are not appointments,
			// and locked appointments, are skipped.
			if ( list == null )
				return null;

			ReadOnlyAppointmentsCollection appointments = new ReadOnlyAppointmentsCollection( );

			appointments.InternalList.Clear( );

			foreach ( object obj in list )
			{
                // SSP 12/6/06 BR18366
                // Skip the locked appointments.
                // 
                Appointment app = obj as Appointment;
                if (null == app || app.LockedResolved)
                    continue;

                appointments.InternalList.Add(app);
			}

			return appointments;
		}

		#endregion //FromList

        #endregion //Internal Methods

        #region Public Methods

        #region Count

        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public override int Count
        {
            get { return this.InternalList.Count; }
        }

        #endregion //Count

        #region All

        /// <summary>
        /// Returns an array of the collection items.
        /// </summary>
        public override object[] All
        {
            get
            {
                return this.InternalList.ToArray();
            }
            set
            {
                // The collection is read-only, so replacing its contents through All is refused.
                throw new System.NotSupportedException();
            }
        }

        #endregion //All

        #region InitialCapacity

        /// <summary>
        /// Returns the initial capacity for the collection.
        /// </summary>
        protected override int InitialCapacity { get { return 1; } }


        #endregion //InitialCapacity

        #region IsReadOnly

        /// <summary>
        /// Specifies whether the collection is a read only collection or not
        /// </summary>
        public override bool IsReadOnly { get { return true; } }


        #endregion //IsReadOnly

        #region GetItem

        /// <summary>
        /// Returns the item at the given index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override object GetItem(int index)
        {
            return this[index];
        }


        #endregion //GetItem
		
		#region IndexOf

		/// <summary>
		/// Returns the Index of the Appointment
		/// </summary>
		/// <param name="obj">Appointment</param>
		/// <returns>Index of the Appointment</returns>
		public override int IndexOf(object obj)
		{
			Appointment appt = obj as Appointment;
			
			return null != appt && this.internalList != null ? this.internalList.IndexOf( appt ) : -1;
		}

		#endregion //IndexOf

        #endregion //Public Methods

        #endregion //Methods

        #region Interface Implementations
        #region System.Collections.Generic.IEnumerable<Appointment> Members

        // SSP 9/21/06 BR16002 BR16324
        // Return internal list and not a read-only list. Read-only list can't be enumerated over.
        // 
        System.Collections.Generic.IEnumerator<Appointment> System.Collections.Generic.IEnumerable<Appointment>.GetEnumerator()
        {
            // The internal list is enumerated directly. Changing it during the enumeration throws
            // on the next step.
            System.Collections.Generic.List<Appointment> listRef = this.InternalList;

            foreach (Appointment appointment in listRef)
            {
                yield return appointment;
            }
        }

        #endregion

        #endregion //Interface Implementations
    }
}
