using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Permissions;
using Infragistics.Win; 
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Layout;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using Infragistics.Win.UltraWinToolTip;

namespace Infragistics.Win.UltraWinSchedule
{
	#region abstract class UltraScheduleControlBase 

	/// <summary>
	/// Base class for the schedule controls.
	/// </summary>
	public abstract partial class UltraScheduleControlBase : UltraControlBase, System.ComponentModel.ISupportInitialize
	{
		#region Constants

		internal const int VK_F4 = 115;
		internal const int VK_TAB = 9;
		internal const int VK_PRIOR = 33;
		internal const int VK_NEXT = 34;
		internal const int VK_END = 35;
		internal const int VK_HOME = 36;
		internal const int VK_UP = 38;
		internal const int VK_DOWN = 40;
		internal const int VK_ESCAPE = 27;
		internal const int VK_LEFT = 37;
		internal const int VK_RIGHT = 39;
		internal const int VK_ENTER = 13;
		internal const int WM_KEYDOWN = 256;
		internal const int WM_KEYUP = 257;
		internal const int WM_CHAR = 258;
		internal const int WM_LBUTTONDOWN = 513;
		internal const int WM_RBUTTONDOWN = 516;

		internal const string serializeAppearances = "Appearances";
		internal const int MaxDescriptionLength = 256;
		private const int BadFontFudgeFactor = 2;

		internal static readonly int MINIMUM_ACTIVITY_TOOLTIP_WIDTH = 152;

		// The UltraCalendarLook and UltraCalendarInfo are added to this container
		// when they are created, so that they will be serialized.
		//
		private System.ComponentModel.IContainer componentContainer = null;

		/// <summary>
		/// Role corresponding to the Control Area element.
		/// </summary>
		#region ControlAreaRole

		internal protected new abstract Infragistics.Win.AppStyling.UIRole ControlAreaRole { get; }

		#endregion //ControlAreaRole

		#endregion // Constants

		#region Members

		private UltraCalendarInfo	calendarInfo	= null;
		private UltraCalendarLook	calendarLook	= null;
		
		// The collection is not created automatically
		//
		private AppearancesCollection					appearances		= null;
		private bool									isInitializing	= false;
		//
		private IUltraSchedulePrintDocument				printDocument	= null;
		
		private System.Drawing.Image					reminderSymbol	= null;
		private System.Drawing.Image					recurrenceSymbol= null;					
		private System.Drawing.Image					varianceSymbol	= null;
		
		private DefaultableBoolean						isMSOutlookFontAvailable = DefaultableBoolean.Default;				
		private System.IO.Stream						reminderSymbolStream = null;
		private System.IO.Stream						recurrenceSymbolStream = null;					
		private System.IO.Stream						varianceSymbolStream = null;

		private bool									useAlternateSelectedDateRanges = false;

		// SubObjectPropChangeEventHandler
		//
		private Infragistics.Shared.SubObjectPropChangeEventHandler		subObjectPropChangeHandler	= null;
		private CalendarLookChangedEventHandler			calendarLookChangedEventHandler			= null;
		private EventHandler							disposedEventHandler					= null;

		// Dirty all on first paint
		//
		private bool					hasPainted						= false;

		private ViewStyle								viewStyleResolved = ViewStyle.Default;

		private UIElement								hotTrackingElement = null;

		/// <summary>
		/// The activity we last selected via a MouseDown that is NOT allowed to initiate a
		/// drag operation or edit mode.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When this value isn't null, it indicates that the activity corresponding to this value was just selected
		/// with an Itensity MouseDown, and therefore is not allowed to receive another MouseDown to initiate
		/// either resizing, dragging, or entering edit mode.</para>
		/// <para class="body">
		/// In other words, we don't want the user to drag or resize an activity or enter edit mode in exactly the same
		/// instant that they select the activity. However, since the user may still be holding down the mouse left
		/// button, an internal MouseDown will result. In this (MouseDown, Click, MouseMove, MouseDown) sequence, the
		/// final MouseDown should NOT be used to initiate any activity modification.
		/// </para>
		/// </remarks>
		private object																lastSelectedActivityToReceiveMouseDown	= null;

		/// <summary>
		/// Cached and dirtied as necessary in the UltraScheduleControlBase.ClickToAddAppointmentUIElementClick method.
		/// </summary>
		internal Appointment clickToAddAppointment = null;

		internal bool			isDisposing	= false;

		internal bool			clickToAddAppointmentModified = false;

		private System.Drawing.Image[]	arrowImages = null;

		private bool			isDisposed = false;

		private DefaultableBoolean		gesturesEnabled = DefaultableBoolean.Default;

		#endregion // Members

		#region Constructor

		protected UltraScheduleControlBase() : base()
		{
		}


		#endregion // Constructor

		#region Appearance

		#region OnSubObjectPropChange
		/// <summary>
		/// Called when a sub object for this object has been modified.
		/// </summary>
		/// <param name="propChangeInfo">The specific property change and a collection of further property changes.</param>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// Pass the PropId on to the listeners instead of the object itself
			//
			if (propChangeInfo.Source == appearances)
				base.NotifyPropChange( PropertyIds.Appearances );
			else
				base.NotifyPropChange( propChangeInfo.PropId );
		}
		#endregion OnSubObjectPropChange

		#endregion // Appearance

		#region OnCalendarInfoAttach

		/// <summary>
		/// At design time a new info gets sample owners before the listeners are told about it.
		/// </summary>
		protected virtual void OnCalendarInfoAttach( UltraCalendarInfo newInfo, UltraCalendarInfo oldInfo )
		{
			if ( null != newInfo && this.DesignMode )
				newInfo.Owners.InitializeDesignTimeSampleOwners();
			
			// Notify any listeners
			if ( null != this.CalendarInfoAttached )
				this.CalendarInfoAttached.Invoke( this, new CalendarInfoAttachedEventArgs( newInfo, oldInfo ) );
		}

		#endregion

		#region OnCalendarLookAttach

		/// <summary>
		/// Moves the look-changed subscription from the old look to the new one. The view style is
		/// dirtied only when the two style values differ, and a missing look counts as Default.
		/// Nothing happens while disposing.
		/// </summary>
		protected virtual void OnCalendarLookAttach( UltraCalendarLook newLook, UltraCalendarLook oldLook )
		{
			if ( this.isDisposing )
				return;

			// Manage subscription to old and new UltraCalendarLook object
			if ( oldLook != null )
				oldLook.CalendarLookChanged -= this.CalendarLookChangedEventHandler;
			if ( newLook != null )
				newLook.CalendarLookChanged += this.CalendarLookChangedEventHandler;

			// for getting memeber of the ViewStyle enumeration out
			// of oldLook and NewLook objects - we need a holder
			ViewStyle oVs, nVs;

			// set the holder variables either to thier default or
			// the enum values
			oVs = oldLook != null ? oldLook.ViewStyle : ViewStyle.Default;
			nVs = newLook != null ? newLook.ViewStyle : ViewStyle.Default;

			// only if these don't match do we want to dirty the control
			if (! oVs.Equals(nVs))
				this.OnViewStyleChanged(nVs);

			// Notify any listeners
			if ( null != this.CalendarLookAttached )
				this.CalendarLookAttached.Invoke( this, new CalendarLookAttachedEventArgs( newLook, oldLook ) );
		}

		#endregion

		#region CalendarLookChangedEventHandler

		/// <summary>
		/// Used to construct an instance of the CalendarLookChanagedEventHandler delegate when subscribing to the CalendarLookChanged event.
		/// </summary>
		protected CalendarLookChangedEventHandler CalendarLookChangedEventHandler
		{
			get 
			{
				if ( null == this.calendarLookChangedEventHandler )
					this.calendarLookChangedEventHandler = new CalendarLookChangedEventHandler( this.OnCalendarLookChanged );

				return this.calendarLookChangedEventHandler;
			}
		}

		private void OnCalendarLookChanged( object sender, CalendarLookChangedEventArgs args )
		{
			this.OnCalendarLookChanged( args );
		}

		#endregion // CalendarLookChangedEventHandler

		#region OnCalendarLookChanged

		/// <summary>
		/// Called when a property has been modified on the UltraCalendarLook (or a sub-object reachable from that object).
		/// </summary>
		/// <param name="args">The event arguments including what object and property sent the notification.</param>
		protected virtual void OnCalendarLookChanged( CalendarLookChangedEventArgs args )
		{
			UltraCalendarLook calendarLook = this.calendarLook;

			if ( calendarLook == null )
				return;

			PropChangeInfo propChangeInfo = args.PropChangeInfo;

			if ( propChangeInfo.PropId is PropertyIds )
			{
				PropertyIds propId = (PropertyIds)propChangeInfo.PropId;
				switch ( propId )
				{
					case PropertyIds.ViewStyle:
						OnViewStyleChanged( calendarLook.ViewStyle );
						break;
				}
			}


		}
		#endregion // OnCalendarLookChanged

		#region OnViewStyleChanged
		/// <summary>
		/// Called when the ViewStyle has been changed
		/// </summary>
        protected internal virtual void OnViewStyleChanged( ViewStyle newValue )
		{
			this.DirtyCachedViewStyle();
		}
		#endregion OnViewStyleChanged

		#region OnPaint
		/// <summary>
		/// Paints the control's display area.
		/// </summary>
		/// <param name="pe">A <see cref="PaintEventArgs"/> object that contains data about the paint event.</param>
		/// <remarks>
		/// <para class="body">
		/// This method raises the <see cref="System.Windows.Forms.Control.Paint"/> event. When overridden in a derived class, you can use this method to specify custom painting instructions. The <b>OnPaint</b> method calls the delegates for the <b>Paint</b> event, each of which might contains specific painting instructions.
		/// </para>
		/// </remarks>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// The first paint hook runs, and child elements are dirtied, before any painting.
			// hasPainted is set in finally, so the hook runs once even when the base paint throws.
			if (this.hasPainted == false)
			{
				this.OnFirstPaint();

				// Cache the control element
				ControlUIElementBase ctrlElem = this.ControlUIElement;
				if (ctrlElem != null)
					ctrlElem.DirtyChildElements();
			}

			try
			{			
				base.OnPaint(pe);
			}
			finally
			{
				this.hasPainted = true;
			}
		}
		/// <summary>
		/// Called when the control is first painted.
		/// </summary>
		internal virtual void OnFirstPaint()
		{
			
		}
		#endregion // OnPaint

		#region OnPropertyChanged

		/// <summary>
		/// Method called whenever a print property is changed.
		/// </summary>
		/// <param name="e">The event arguments associated with the particular change.</param>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if ( e.ChangeInfo.PropId is UltraControlPropIds )
			{
				switch ( (UltraControlPropIds)e.ChangeInfo.PropId)
				{
					case UltraControlPropIds.UseAppStyling:
					case UltraControlPropIds.StyleSetName:
					case (UltraControlPropIds.StyleLibraryName):
						this.SynchronizeAppStylingOnCalendarInfo();
						break;
					case UltraControlPropIds.BorderStyle:
					case (UltraControlPropIds.BorderStyleResolved):						
						if ( this.ControlUIElement != null )
							this.ControlUIElement.DirtyChildElements();
						break;

					case UltraControlPropIds.Appearance:
					case UltraControlPropIds.AppearanceResolved:
						break;						
				}
			}
			
			base.OnPropertyChanged(e);
		}
		#endregion OnPropertyChanged

		#region GetCachedGraphics

		internal System.Drawing.Graphics GetCachedGraphics()
		{
			if ( this.IsPrint )
				return this.PrintDocument.GetMeasurementGraphics();
			else
				return DrawUtility.GetCachedGraphics( this );
		}

		#endregion // GetCachedGraphics

		#region ReleaseCachedGraphics

		internal void ReleaseCachedGraphics( System.Drawing.Graphics g )
		{
			if ( false == this.IsPrint )
				DrawUtility.ReleaseCachedGraphics( g );
		}

		#endregion

		#region MeasureString (and overloads)

		/// <summary>
		/// Returns the size of a string using the specified Font.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="font"></param>
		/// <param name="stringToMeasure"></param>
		/// <returns> Size of the string drawn with the given font.</returns>
		internal Size MeasureString( AppearanceData appearance, System.Drawing.Font font, string stringToMeasure )
		{
			if ( string.IsNullOrEmpty( stringToMeasure ))
				return Size.Empty;

			// When there is a print document, measuring uses its graphics. That graphics is never
			// released, and only the cached screen graphics are given back.
			System.Drawing.Graphics g = GetCachedGraphics();

			if (font == null)
				font = this.Font;

			Font appearanceFont = font;
			bool shouldDisposeFont;
			if (appearance.HasFontData == true)
			{
				// Invoke version of CreateFont that takes in a parent font
				appearanceFont = appearance.CreateFont(font);
				// Only a font created from the appearance is disposed. The control font or the
				// font passed in is never disposed.
				shouldDisposeFont = (appearanceFont != null);

				// CreateFont can return null; in that case use the parent font.
				if (appearanceFont == null)
					appearanceFont = font;
			}
			else
			{
				shouldDisposeFont = false;
			}
		
			Size ret;

			SizeF measuredSize = this.MeasureStringF(g, stringToMeasure, appearanceFont);
			ret = new Size((int)Math.Ceiling(measuredSize.Width),
				(int)Math.Ceiling(measuredSize.Height));

			if ( ret.Width > 0 && appearanceFont != null ) 
			{
				// A case-insensitive Compare >= 0 is true for every font name that sorts at or
				// after "segoe", not only Segoe fonts. Those get BadFontFudgeFactor extra pixels
				// of width.
				int strcmp = string.Compare( appearanceFont.Name, "segoe", true );

				//fix-room to prevent clipping of first and last characters
                if (strcmp >= 0)
                    ret.Width += BadFontFudgeFactor;
			}

			// Release cached graphics if acquired from correct source.
			this.ReleaseCachedGraphics( g );

			if ( shouldDisposeFont && appearanceFont != null )
				appearanceFont.Dispose();

			return ret;
		}

		internal SizeF MeasureStringF( System.Drawing.Graphics gr, string stringToMeasure, Font fontResolved )
		{
			return DrawUtility.MeasureString( gr, stringToMeasure, fontResolved, DrawUtility.GetGdiDrawStringFlags( this ) );
		}

		internal Size MeasureString( System.Drawing.Graphics gr, string stringToMeasure, System.Drawing.Font fontResolved )
		{
			return Size.Ceiling( this.MeasureStringF( gr, stringToMeasure, fontResolved ) );
		}

		internal Size MeasureString( System.Drawing.Graphics gr, string text, System.Drawing.Font font, System.Drawing.StringFormat sf )
		{
			SizeF sizeF = DrawUtility.MeasureString(gr, text, font, sf, DrawUtility.GetGdiDrawStringFlags( this ));

			return Size.Ceiling( sizeF );
		}
		#endregion // MeasureString (and overloads)

		#region IsDayOfWeekVisible

		internal bool IsDayOfWeekVisible( System.DayOfWeek dayOfWeek )
		{
			return this.IsDayOfWeekVisible( this.CalendarInfo.DaysOfWeek[ dayOfWeek ] );
		}

		internal bool IsDayOfWeekVisible( DayOfWeekEnum dayOfWeek )
		{
			return this.IsDayOfWeekVisible( this.CalendarInfo.DaysOfWeek[ dayOfWeek ] );
		}

		/// <summary>
		/// When printing, the print document decides which days are visible.
		/// </summary>
		internal bool IsDayOfWeekVisible( Infragistics.Win.UltraWinSchedule.DayOfWeek dayOfWeek )
		{
			if ( this.IsPrint )
				return this.PrintDocument.IsDayOfWeekVisible( dayOfWeek, this );

			return dayOfWeek != null && dayOfWeek.Visible;
		}

		internal DayOfWeek GetFirstVisibleDay()
		{
			DayOfWeek firstDayOfWeek = this.CalendarInfo.DaysOfWeek.GetFirstVisibleDay();

			if (this.IsDayOfWeekVisible(firstDayOfWeek) || firstDayOfWeek == null)
				return firstDayOfWeek;

			return this.GetNextVisibleDay(firstDayOfWeek.DayOfTheWeek);
		}

		/// <summary>
		/// Asks the days collection for the next visible day, then checks it against this control's
		/// visibility (which can differ when printing). It tries up to 6 more days, which covers
		/// the rest of a week, and then returns null.
		/// </summary>
		internal DayOfWeek GetNextVisibleDay( DayOfWeekEnum dayOfTheWeek )
		{
			DayOfWeek nextDayOfWeek = this.CalendarInfo.DaysOfWeek.GetNextVisibleDay(dayOfTheWeek);

			if (this.IsDayOfWeekVisible(nextDayOfWeek) || nextDayOfWeek == null)
				return nextDayOfWeek;

			for (int i = 0; i < 6; i++)
			{
				nextDayOfWeek = this.CalendarInfo.DaysOfWeek.GetNextVisibleDay(nextDayOfWeek.DayOfTheWeek);
				if (this.IsDayOfWeekVisible(nextDayOfWeek))
					return nextDayOfWeek;
			}

			return null;
		}

		internal DayOfWeek GetPreviousVisibleDay( DayOfWeekEnum dayOfTheWeek )
		{
			DayOfWeek prevDayOfWeek = this.CalendarInfo.DaysOfWeek.GetPreviousVisibleDay(dayOfTheWeek);

			if (this.IsDayOfWeekVisible(prevDayOfWeek) || prevDayOfWeek == null)
				return prevDayOfWeek;

			for (int i = 0; i < 6; i++)
			{
				prevDayOfWeek = this.CalendarInfo.DaysOfWeek.GetPreviousVisibleDay(prevDayOfWeek.DayOfTheWeek);
				if (this.IsDayOfWeekVisible(prevDayOfWeek))
					return prevDayOfWeek;
			}

			return null;
		}
		#endregion //IsDayOfWeekVisible

		#region SynchronizeAppStylingOnCalendarInfo
		
		private void SynchronizeAppStylingOnCalendarInfo()
		{

			// The info gets the control's app styling only while the info is not serialized as
			// part of the control.
			if ( null == this.calendarInfo || this.ShouldSerializeCalendarInfo() )
				return;

			Infragistics.Win.AppStyling.ComponentRole componentRole = this.ComponentRole;

			this.calendarInfo.StyleLibraryName = componentRole.StyleLibraryName;
			this.calendarInfo.StyleSetName = componentRole.StyleSetName;
			this.calendarInfo.UseAppStyling = componentRole.Enabled;
		}
		#endregion //SynchronizeAppStylingOnCalendarInfo
		
		#region Public Properties

		#region GetCalendarInfoIfAllocated

		internal UltraCalendarInfo GetCalendarInfoIfAllocated()
		{
			return this.calendarInfo;
		}

		#endregion // GetCalendarInfoIfAllocated
		
		#region CalendarInfo

		/// <summary>
		/// Gets or sets the object that stores the scheduling engine and maintains appointments, options dialog boxes, and the date calendar properties.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[TypeConverter(typeof(CalendarInfoConverter))]
		[LocalizedDescription("LD_UltraScheduleControlBase_P_CalendarInfo")]
		public UltraCalendarInfo CalendarInfo 
		{
			// Created on first access. Added to the component container so it is disposed with the
			// control and stays out of the serialized members.
			get
			{
				if ( null == this.calendarInfo )
				{
					System.Diagnostics.Debug.Assert( false == this.IsDisposed, "Attempting to create a new 'CalendarInfo' when the control has already been disposed." );

					this.calendarInfo = new UltraCalendarInfo( this );
					this.calendarInfo.Disposed += this.DisposedEventHandler;
					this.calendarInfo.BeforeDisplayAppointmentDialog += new Infragistics.Win.UltraWinSchedule.DisplayAppointmentDialogEventHandler(this.OnBeforeDisplayAppointmentDialog);

					this.ComponentContainer.Add(this.calendarInfo);

					// Synchronize the appstyling properties
					this.SynchronizeAppStylingOnCalendarInfo();

					this.OnCalendarInfoAttach( this.calendarInfo, null );
				}

				return this.calendarInfo;
			}
			set
			{
				// Do nothing if the value isn't being changed
				//
				if ( this.calendarInfo == value )
					return;

				UltraCalendarInfo oldInfo = this.calendarInfo;
				if ( oldInfo != null )
				{
					// Remove the reference to this control from the CalendarInfo
					// and remove the CalendarInfo from the components collection
					// if it was added there
					//
					this.calendarInfo.Disposed -= this.DisposedEventHandler;
					this.calendarInfo.BeforeDisplayAppointmentDialog -= new Infragistics.Win.UltraWinSchedule.DisplayAppointmentDialogEventHandler(this.OnBeforeDisplayAppointmentDialog);

					if ( this.componentContainer != null )
					{
						// Only the first UltraCalendarInfo in the container is removed and
						// disposed, which is the one created lazily by the getter.
						foreach ( IComponent component in this.componentContainer.Components ) 
						{
							if ( !(component is UltraCalendarInfo) ) 
								continue;

							this.componentContainer.Remove( component ); 
							component.Dispose();
							break;
						}
					}
				}

				this.calendarInfo = value;

				if ( this.calendarInfo != null )
				{
					this.calendarInfo.Disposed += this.DisposedEventHandler;					
					this.calendarInfo.BeforeDisplayAppointmentDialog += new Infragistics.Win.UltraWinSchedule.DisplayAppointmentDialogEventHandler(this.OnBeforeDisplayAppointmentDialog);
				}

				this.OnCalendarInfoAttach( this.calendarInfo, oldInfo );
			}
		}
		/// <summary>
		/// An info held in the internal container was created by the getter and is not serialized.
		/// Only an info assigned from outside is serialized.
		/// </summary>
		protected bool ShouldSerializeCalendarInfo(  )
		{
			// Test whether or not CalendarInfo is in the component tray (we
			// want to return false in that case).
			//
			if ( this.calendarInfo != null ) 
			{
				// If it lives in the component tray, don't serialize it
				// as a member of the UltraScheduleControlBase.
				//
				if ( this.componentContainer != null && this.componentContainer.Components != null )
				{
					foreach ( System.ComponentModel.IComponent component in this.componentContainer.Components ) 
					{
						if (component == this.calendarInfo) 
							return false;
					}
				}

				return true;
			}
			else return false;
		}
		public void ResetCalendarInfo(  )
		{
			this.CalendarInfo = null;
		}
		#endregion

		#region CalendarLook

		/// <summary>
		/// Gets or sets the object that determines the look and color style for the calendar control.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(CalendarLookConverter))]
		[LocalizedDescription("LD_UltraScheduleControlBase_P_CalendarLook")]
		public UltraCalendarLook CalendarLook 
		{
			get
			{
				if ( null == this.calendarLook )
				{
					System.Diagnostics.Debug.Assert( !this.IsDisposed, "Attempting to create a new 'CalendarLook' when the control has already been disposed." );

					this.calendarLook = new UltraCalendarLook( this );
					this.calendarLook.Disposed += this.DisposedEventHandler;

					this.ComponentContainer.Add(this.calendarLook);

					this.OnCalendarLookAttach( this.calendarLook, null );
				}

				return this.calendarLook;
			}
			set
			{
				// Do nothing if the value isn't being changed
				//
				if ( this.calendarLook == value )
					return;

				UltraCalendarLook oldLook = this.calendarLook;
				if ( oldLook != null )
				{
					// Remove the reference to this control from the CalendarLook
					//
					this.calendarLook.Disposed -= this.DisposedEventHandler;

					// Remove CalendarLook from the components collection if it was added
					//
					if ( this.componentContainer != null )
					{
						foreach ( IComponent component in componentContainer.Components ) 
						{
							if ( !(component is UltraCalendarLook) ) 
								continue;

							this.componentContainer.Remove( component );									
							component.Dispose();
							break;
						}
					}

				}

				this.calendarLook = value;

				if ( this.calendarLook != null )
					this.calendarLook.Disposed += this.DisposedEventHandler;

				this.OnCalendarLookAttach( this.calendarLook, oldLook );
			}
		}
		protected bool ShouldSerializeCalendarLook(  )
		{
			// Test whether or not CalendarLook is in the component tray (we
			// want to return false in that case).
			//
			if ( this.calendarLook != null ) 
			{
				// If it lives in the component tray, don't serialize it
				// as a member of the UltraScheduleControlBase.
				//
				if ( this.componentContainer != null && this.componentContainer.Components != null )
				{
					foreach ( System.ComponentModel.IComponent component in this.componentContainer.Components ) 
					{
						if (component == this.calendarLook) 
							return false;
					}
				}

				return true;
			}
			else return false;
		}
		public void ResetCalendarLook(  )
		{
			this.CalendarLook = null;
		}

		internal bool HasCalendarLook 
		{
			get
			{
				return this.calendarLook != null;
			}
		} // HasCalendarLook

		#endregion

		#region Appearances

		/// <summary>
		/// Returns a strongly typed <see cref="AppearancesCollection"/> collection.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// The <b>Appearances</b> property represents the collection of <see cref="Appearance"/> objects associated with this control. The collection does not contain any elements by default.
		/// </para>
		/// </remarks>
		/// <see cref="AppearancesCollection"/>
		/// <see cref="Appearance"/>
		/// 
		[LocalizedDescription("LD_UltraScheduleControlBase_P_Appearances")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearancesCollection Appearances
		{
			get
			{
				if (null == this.appearances)
				{
					// Passing 'null' because we don't want any of the resolved appearances to
					// inherit from the next level, since there is no next level for this control
					this.appearances = new AppearancesCollection((IImageListProvider)null);
					// Changes to any appearance in the collection are reported as the single
					// Appearances property.
					this.appearances.SubObjectPropChanged	+= this.SubObjectPropChangeHandler;
				}

				return this.appearances;
			}
		}

		#region ShouldSerializeAppearances
		/// <summary>
		/// Returns True if there are any exportable properties on the Appearance collection.
		/// </summary>
		/// <remarks>
		/// Returns True if there are any exportable properties on the Appearance collection.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected  bool ShouldSerializeAppearances( ) 
		{
			if ( null != this.appearances && this.appearances.Count > 0 )
				return true;
			else
				return false;
		}
		#endregion ShouldSerializeAppearances
		#region ResetAppearances
		/// <summary>
		/// Resets the Appearances collection
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  virtual void ResetAppearances( ) 
		{
			if (null != this.appearances)
			{
				this.appearances.SubObjectPropChanged	-= this.SubObjectPropChangeHandler;
				this.appearances = null;
			}
		}
		#endregion ResetAppearances
		#endregion

		#region PrintDocument

		/// <summary>
		/// Sets or gets the IUltraSchedulePrintDocument implementing object for this control 
		/// </summary>
		internal IUltraSchedulePrintDocument PrintDocument 
		{
			get
			{
				return this.printDocument;
			}

			set
			{
				this.printDocument = value;
			}
		}
		
		internal bool IsPrint 
		{
			get
			{
				return ( this.printDocument != null );
			}
		} // IsPrint

		internal bool HideSelection 
		{
			get
			{
				return (  this.IsPrint );

			}
		} // HideSelection

		internal bool HideMoreActivityIndicator
		{
			get
			{
				return ( this.IsPrint );
			}
		}

		internal ColorRenderMode ColorRenderMode 
		{
			get
			{
				return ( this.printDocument == null ? 
					ColorRenderMode.Color : this.printDocument.PrintColorStyle );
			}
		} // ColorRenderMode
		#endregion // PrintDocument

		#region ComponentContainer

		/// <summary>
		/// Returns the components collection. Lazy allocates when necessary.
		/// </summary>
		private System.ComponentModel.IContainer ComponentContainer
		{
			get 
			{
				if ( this.componentContainer == null )
					this.componentContainer = new System.ComponentModel.Container();

				return this.componentContainer;
			}
		}

		#endregion // ComponentContainer

		#region UseAlternateSelectedDateRanges

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_UltraScheduleControlBase_P_UseAlternateSelectedDateRanges")]
		[LocalizedCategory("LC_Behavior")]
		public bool UseAlternateSelectedDateRanges 
		{
			get { return this.useAlternateSelectedDateRanges; }
			set 
			{
				if ( value != this.useAlternateSelectedDateRanges )
				{
					this.useAlternateSelectedDateRanges = value;

					this.NotifyPropChange(PropertyIds.UseAlternateSelectedDateRanges);
				}
			}
		} // UseAlternateSelectedDateRanges

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected  bool ShouldSerializeUseAlternateSelectedDateRanges( ) { return this.useAlternateSelectedDateRanges; }
 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public  virtual void ResetUseAlternateSelectedDateRanges( ) { this.UseAlternateSelectedDateRanges = false; }

		internal bool IsDateSelected( DateTime date )
		{
			return this.UseAlternateSelectedDateRanges ?
				this.CalendarInfo.AlternateSelectedDateRanges.Exists( date ) : this.CalendarInfo.SelectedDateRanges.Exists( date );
		}
		
		#endregion // UseAlternateSelectedDateRanges

		#region HotTrackingElement

		internal UIElement HotTrackingElement 
		{
			get { return this.hotTrackingElement; }
			set{ this.hotTrackingElement = value; }
		} // HotTrackingElement
		
		#endregion // HotTrackingElement

		#endregion // Public Properties

		#region Private/Internal Properties

		#region SubObjectPropChangeHandler

		// Creation of the handler delegate is delayed until first use
		//
		protected Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler 
		{
			get 
			{
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new Infragistics.Shared.SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}
		#endregion // SubObjectPropChangeHandler
		#region DisposedEventHandler

		// Creation of the handler delegate is delayed until first use.
		//
		private EventHandler DisposedEventHandler					
		{
			get 
			{
				if ( null == this.disposedEventHandler )
					this.disposedEventHandler		= new EventHandler( this.OnDisposed );

				return this.disposedEventHandler;
			}
		}
		#endregion // DisposedEventHandler

		#endregion // Private/Internal Properties

		#region Private/Internal Methods

		#region OnDisposed

		/// <summary>
		/// When the attached look or info is disposed somewhere else, the control lets go of it and
		/// tells listeners. The getters then create a new one on next access.
		/// </summary>
		private void OnDisposed( object sender, EventArgs e )
		{
			if (sender == this.calendarLook)
			{
				this.calendarLook.Disposed -= this.DisposedEventHandler;
				this.calendarLook = null;
				
				OnCalendarLookAttach(this.calendarLook, sender as UltraCalendarLook);
			}
			else if (sender == this.calendarInfo)
			{
				this.calendarInfo.Disposed -= this.DisposedEventHandler;
				this.calendarInfo.BeforeDisplayAppointmentDialog -= new Infragistics.Win.UltraWinSchedule.DisplayAppointmentDialogEventHandler(this.OnBeforeDisplayAppointmentDialog);
				this.calendarInfo = null;
			
				OnCalendarInfoAttach( this.calendarInfo, sender as UltraCalendarInfo );
			}
		}
		#endregion OnDisposed

		#region Dispose

		/// <summary>
		/// Releases the calendar objects, the cached images and the resource streams.
		/// </summary>
		/// <param name="disposing">True when called from Dispose.</param>
		protected override void Dispose( bool disposing )
		{
			// Look and info are detached first, so handlers do not fire into the container
			// disposal. Then the container, streams, images and the static resolve appointment are
			// released. isDisposing stays true until disposal finishes, and OnCalendarLookAttach
			// checks it to return early.
			if ( disposing )
			{
				try
				{
					this.isDisposing = true;
					ClickToAddAppointmentUIElement.ReleaseFrom( this );

					if ( this.calendarLook != null )
					{
						UltraCalendarLook oldLook = this.calendarLook;
						this.calendarLook.Disposed -= this.DisposedEventHandler;
						this.calendarLook = null;
						this.OnCalendarLookAttach( null, oldLook );
					}

					if ( this.calendarInfo != null )
					{
						UltraCalendarInfo oldInfo = this.calendarInfo;
						this.calendarInfo.Disposed -= this.DisposedEventHandler;
						this.calendarInfo.BeforeDisplayAppointmentDialog -= new Infragistics.Win.UltraWinSchedule.DisplayAppointmentDialogEventHandler(this.OnBeforeDisplayAppointmentDialog);
						this.calendarInfo = null;
						this.OnCalendarInfoAttach( null, oldInfo );
					}

					if ( this.componentContainer != null )
					{
						this.componentContainer.Dispose();
						this.componentContainer = null;
					}

					if ( this.reminderSymbolStream != null )
					{
						this.reminderSymbolStream.Close();
						this.reminderSymbolStream = null;
					}

					if ( this.recurrenceSymbolStream != null )
					{
						this.recurrenceSymbolStream.Close();
						this.recurrenceSymbolStream = null;
					}

					if ( this.varianceSymbolStream != null )
					{
						this.varianceSymbolStream.Close();
						this.varianceSymbolStream = null;
					}

					if ( this.reminderSymbol != null )
					{
						this.reminderSymbol.Dispose();
						this.reminderSymbol = null;
					}

					if ( this.recurrenceSymbol != null )
					{
						this.recurrenceSymbol.Dispose();
						this.recurrenceSymbol = null;
					}

					if ( this.varianceSymbol != null )
					{
						this.varianceSymbol.Dispose();
						this.varianceSymbol = null;
					}

					// This appointment is static, so disposing one control releases the one that
					// all controls share.
					if ( resolveAppearanceAppointment != null )
					{
						resolveAppearanceAppointment.Dispose();
						resolveAppearanceAppointment = null;
					}

					if ( this.arrowImages != null )
					{
						for ( int i = 0; i < this.arrowImages.Length; i++ )
						{
							System.Drawing.Image image = this.arrowImages[i];
							if ( image != null )
								image.Dispose();
						}

						this.arrowImages = null;
					}
				}
				finally
				{
					this.isDisposing = false;
				}
			}

			try
			{
				this.isDisposing = true;
				base.Dispose( disposing );
			}
			finally
			{
				this.isDisposing = false;
			}

			this.isDisposed = true;
		}

		internal bool IsDisposedOrDisposing
		{
			get { return this.isDisposing || this.isDisposed; }
		}

		#endregion // Dispose

		#region OnBeforeDisplayAppointmentDialog

		private void OnBeforeDisplayAppointmentDialog( object sender, DisplayAppointmentDialogEventArgs e )
		{
			this.OnBeforeDisplayAppointmentDialog( e );
		}

		/// <summary>
		/// Called before the appointment dialog is displayed.
		/// </summary>
		/// <param name="args">The event arguments.</param>
		protected virtual void OnBeforeDisplayAppointmentDialog( DisplayAppointmentDialogEventArgs args )
		{
		}

		#endregion // OnBeforeDisplayAppointmentDialog

		#region Keyboard and Mouse Forwarding

		protected bool PerformAction( int param1, bool param2, bool param3 )
		{
			return false;
		}

		internal void OnKeyDownForwarded( KeyEventArgs e )
		{
			this.OnKeyDown( e );
		}

		internal void OnKeyPressForwarded( KeyPressEventArgs e )
		{
			this.OnKeyPress( e );
		}

		internal void OnKeyUpForwarded( KeyEventArgs e )
		{
			this.OnKeyUp( e );
		}

		internal void ForwardMouseUp( MouseEventArgs e )
		{
			this.OnMouseUp( e );
		}

		/// <summary>
		/// Characters are input characters unless the Alt key is pressed.
		/// </summary>
		/// <param name="charCode">The character to test.</param>
		/// <returns>False while the Alt key is pressed, otherwise true.</returns>
		protected override bool IsInputChar( char charCode )
		{
			// While Alt is held, characters are not input, so mnemonics and menu keys still work.
			return ( System.Windows.Forms.Control.ModifierKeys & Keys.Alt ) != Keys.Alt;
		}

		#endregion // Keyboard and Mouse Forwarding

		#region Initialization

		internal bool IsDesignMode
		{
			get { return this.DesignMode; }
		}

		internal IEmbeddableEditorOwner EditorInfoProvider
		{
			get { return this as IEmbeddableEditorOwner; }
		}

		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			this.isInitializing = true;
			this.OnBeginInit();
		}

		void System.ComponentModel.ISupportInitialize.EndInit()
		{
			this.isInitializing = false;
			this.OnEndInit();
		}

		/// <summary>
		/// Called when initialization begins.
		/// </summary>
		protected virtual void OnBeginInit()
		{
		}

		/// <summary>
		/// Called when initialization ends.
		/// </summary>
		protected virtual void OnEndInit()
		{
		}

		internal bool IsInitializing
		{
			get { return this.isInitializing; }
		}

		#endregion // Initialization

		#region Appearance Resolution Helpers

		/// <summary>
		/// The id is compared with each listed id. An id in the list does not dirty the
		/// elements; any other id does.
		/// </summary>
		internal static bool ShouldDirtyElementsOnAppearancePropChange( AppearancePropFlags propId )
		{
			int id = (int)propId;
			// These are the property ids that do not dirty the elements.
			int[] masks = new int[] { 16, 1, 23, 17, 22, 19, 3, 27, 2, 21, 18, 15, 13, 14, 28 };

			foreach ( int mask in masks )
			{
				if ( id == mask )
					return false;
			}

			return true;
		}

		internal bool ThemesActive
		{
			get
			{
				return this.UseOsThemesResolved &&
					XPThemes.ThemesSupported &&
					XPThemes.IsThemeActive &&
					XPThemes.AppControlsThemeThemed;
			}
		}

		internal System.Drawing.Color TodayBorderColor
		{
			get
			{
				UltraCalendarLook calendarLook = this.CalendarLook;
				ViewStyle viewStyle = this.ViewStyleResolved;

				if ( viewStyle == ViewStyle.Standard )
					return System.Drawing.Color.Empty;

				System.Drawing.Color borderColor;
				if ( calendarLook.HasTodayHeaderAppearance && calendarLook.TodayHeaderAppearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					borderColor = calendarLook.TodayHeaderAppearance.BorderColor;
				else if ( viewStyle == ViewStyle.Office2003 )
					borderColor = Outlook2003Colors.GetTodayBorderColor( this.UseOsThemesResolved );
				else
					borderColor = VisualStudio2005ColorTable.Colors.ToolBorder;

				switch ( this.ColorRenderMode )
				{
					case ColorRenderMode.GrayScale:
						return DrawUtility.ConvertToGrayScale( borderColor );
					case ColorRenderMode.Monochrome:
						return System.Drawing.Color.Empty;
					default:
						return borderColor;
				}
			}
		}

		internal System.Drawing.Image ReminderSymbol
		{
			get
			{
				if ( this.reminderSymbol == null )
				{
					Type type = typeof( UltraScheduleControlBase );
					// The stream is kept open for as long as the bitmap lives, because GDI+
					// bitmaps created from a stream need that stream. Both are released in
					// Dispose.
					this.reminderSymbolStream = type.Module.Assembly.GetManifestResourceStream( type, "reminder_symbol.bmp" );
					this.reminderSymbol = new System.Drawing.Bitmap( this.reminderSymbolStream );
				}

				return this.reminderSymbol;
			}
		}

		internal System.Drawing.Image RecurrenceSymbol
		{
			get
			{
				if ( this.recurrenceSymbol == null )
				{
					Type type = typeof( UltraScheduleControlBase );
					this.recurrenceSymbolStream = type.Module.Assembly.GetManifestResourceStream( type, "recurrence_symbol.bmp" );
					this.recurrenceSymbol = new System.Drawing.Bitmap( this.recurrenceSymbolStream );
				}

				return this.recurrenceSymbol;
			}
		}

		internal System.Drawing.Image VarianceSymbol
		{
			get
			{
				if ( this.varianceSymbol == null )
				{
					Type type = typeof( UltraScheduleControlBase );
					this.varianceSymbolStream = type.Module.Assembly.GetManifestResourceStream( type, "variance_symbol.bmp" );
					this.varianceSymbol = new System.Drawing.Bitmap( this.varianceSymbolStream );
				}

				return this.varianceSymbol;
			}
		}

		/// <summary>
		/// Scanning the installed fonts is expensive, so the answer is cached after the first
		/// check.
		/// </summary>
		internal bool IsMSOutlookFontAvailable
		{
			get
			{
				if ( this.isMSOutlookFontAvailable == DefaultableBoolean.Default )
				{
					System.Drawing.Text.InstalledFontCollection installedFonts = new System.Drawing.Text.InstalledFontCollection();

					this.isMSOutlookFontAvailable = DefaultableBoolean.False;

					FontFamily[] families = installedFonts.Families;
					for ( int i = 0; i < families.Length; i++ )
					{
						if ( families[i].Name == "MS Outlook" )
						{
							this.isMSOutlookFontAvailable = DefaultableBoolean.True;
							break;
						}
					}
				}

				return this.isMSOutlookFontAvailable == DefaultableBoolean.True;
			}
		}

		internal SelectedDateRanges SelectedDateRanges
		{
			get
			{
				return this.UseAlternateSelectedDateRanges ?
					this.CalendarInfo.AlternateSelectedDateRanges : this.CalendarInfo.SelectedDateRanges;
			}
		}

		internal int MaxSelectedDays
		{
			get
			{
				return this.UseAlternateSelectedDateRanges ?
					this.CalendarInfo.MaxAlternateSelectedDays : this.CalendarInfo.MaxSelectedDays;
			}
		}

		internal SelectType SelectTypeDay
		{
			get
			{
				return this.UseAlternateSelectedDateRanges ?
					this.CalendarInfo.AlternateSelectTypeDay : this.CalendarInfo.SelectTypeDay;
			}
		}

		internal virtual System.Drawing.Color DefaultSelectedDateBackColor
		{
			get
			{
				switch ( this.ViewStyleResolved )
				{
					case ViewStyle.VisualStudio2005:
						if ( XPThemes.CurrentThemeName == null )
							return SystemColors.Highlight;

						if ( XPThemes.CurrentThemeName.Equals( "Metallic" ) )
							return SystemColors.Highlight;

						return VisualStudio2005ColorTable.Colors.HighlightMouseDownGradientLight;

					case ViewStyle.Office2003:
						break;
				}

				return SystemColors.Highlight;
			}
		}

		/// <summary>
		/// Lets the control's elements and views notify accessibility clients of an event of a child.
		/// </summary>
		internal void AccessibilityNotifyClientsInternal( System.Windows.Forms.AccessibleEvents accEvent, int childID )
		{
			this.AccessibilityNotifyClients( accEvent, childID );
		}

		internal UltraScheduleControlRoleBase ScheduleControlRole
		{
			get { return this.ComponentRole as UltraScheduleControlRoleBase; }
		}

		/// <summary>
		/// Called when the application style has changed.
		/// </summary>
		protected internal virtual void OnApplicationStyleChanged()
		{
			this.DirtyCachedViewStyle();

			UIElement controlElement = this.ControlUIElement;
			if ( controlElement != null )
				controlElement.DirtyChildElements();
		}

		internal static Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties SupportedAppStylingProperties
		{
			get { return (Infragistics.Win.AppStyling.Definitions.SupportedComponentProperties)57; }
		}

		/// <summary>
		/// Order: the role value when style comes first, then the control value, then the role
		/// value when style comes after. A value still Default falls back to ultimateDefaultValue.
		/// </summary>
		internal static UIElementBorderStyle GetResolvedBorderStyleHelper( Infragistics.Win.AppStyling.UIRole role, ResolutionOrderInfo resolutionOrder, UIElementBorderStyle controlValue, UIElementBorderStyle ultimateDefaultValue )
		{
			UIElementBorderStyle roleValue = role != null ? role.BorderStyle : UIElementBorderStyle.Default;
			UIElementBorderStyle resolvedValue = UIElementBorderStyle.Default;

			if ( resolutionOrder.UseStyleBefore )
				resolvedValue = roleValue;

			if ( resolvedValue == UIElementBorderStyle.Default && resolutionOrder.UseControlInfo )
				resolvedValue = controlValue;

			if ( resolvedValue == UIElementBorderStyle.Default && resolutionOrder.UseStyleAfter )
				resolvedValue = roleValue;

			return resolvedValue != UIElementBorderStyle.Default ? resolvedValue : ultimateDefaultValue;
		}

		internal UIElementBorderStyle GetResolvedControlBorderStyle( UIElementBorderStyle controlValue, UIElementBorderStyle ultimateDefaultValue )
		{
			UltraScheduleControlRoleBase scheduleControlRole = this.ScheduleControlRole;
			Infragistics.Win.AppStyling.UIRole controlAreaRole = this.ControlAreaRole;

			return GetResolvedBorderStyleHelper( controlAreaRole, scheduleControlRole.GetResolutionOrderInfo(), controlValue, ultimateDefaultValue );
		}

		internal ViewStyle ViewStyleResolved
		{
			get
			{
				// Default marks the cache as empty. The view style is resolved from the look again
				// on next access.
				if ( this.viewStyleResolved == ViewStyle.Default )
				{
					UltraCalendarLook calendarLook = this.CalendarLook;
					this.viewStyleResolved = calendarLook.GetResolvedViewStyle( this.ScheduleControlRole );
				}

				return this.viewStyleResolved;
			}
		}

		/// <summary>
		/// Does nothing after disposal, because resolving the view style would create a new look.
		/// </summary>
		internal void DirtyCachedViewStyle()
		{
			if ( this.IsDisposed )
				return;

			this.viewStyleResolved = ViewStyle.Default;
			this.ConfigureToolTip();
		}

		#endregion // Appearance Resolution Helpers

		#region Office2007 More Items Indicator

		/// <summary>
		/// Called when the mouse leaves the more items indicator.
		/// </summary>
		/// <param name="element">The more items indicator element.</param>
		protected internal virtual void OnOffice2007MoreItemsIndicatorMouseLeave( Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement element )
		{
			ToolTip toolTip = this.ToolTipComponent;
			if ( toolTip != null )
				toolTip.Hide();
		}

		/// <summary>
		/// Called when the mouse hovers over the more items indicator.
		/// </summary>
		/// <param name="element">The more items indicator element.</param>
		protected internal virtual void OnOffice2007MoreItemsIndicatorMouseHover( Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement element )
		{
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requestedProps = (AppearancePropFlags)65011720L;
			this.ResolveGeneralAppearance( ref appData, ref requestedProps );

			this.ConfigureToolTip();

			Rectangle toolTipRect = new Rectangle( this.PointToClient( System.Windows.Forms.Control.MousePosition ), Size.Empty );
			toolTipRect.Y += SystemInformation.CursorSize.Height;

			string toolTipText = Infragistics.Shared.SR.GetString( "MoreActivityIndicator_ToolTip_Text" );
			this.GetToolTipTextHelper( toolTipText, ref appData, ref toolTipRect );

			if ( !string.IsNullOrEmpty( toolTipText ) )
				this.ShowToolTip( toolTipText, toolTipRect );
		}

		/// <summary>
		/// Called when the more items indicator is clicked.
		/// </summary>
		/// <param name="element">The more items indicator element.</param>
		protected internal virtual void OnOffice2007MoreItemsIndicatorClick( Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement element )
		{
		}

		internal object LastSelectedActivityToReceiveMouseDown
		{
			get { return this.lastSelectedActivityToReceiveMouseDown; }
			set { this.lastSelectedActivityToReceiveMouseDown = value; }
		}

		/// <summary>
		/// Configures the tool tip component.
		/// </summary>
		protected internal virtual void ConfigureToolTip()
		{
		}

		/// <summary>
		/// Returns the tool tip component used by the control.
		/// </summary>
		protected internal virtual ToolTip ToolTipComponent
		{
			get { return null; }
		}

		#endregion // Office2007 More Items Indicator

		#region OnCustomGraphicsRequest

		#region FormActiveForPainting

		/// <summary>
		/// A form counts as active when it is the active form, or when it is the active MDI child
		/// of its parent.
		/// </summary>
		internal static bool IsFormActive( System.Windows.Forms.Form form )
		{
			if ( null == form )
				return false;
			else if ( form == ScheduleUtilities.ActiveForm )
				return true;
			else 
			{
				Form parentForm = ScheduleUtilities.GetMdiParent( form );

                if ( form.IsMdiChild && null != parentForm )
				{
					// If the form is the active MDI child, return true
					if ( form == parentForm.ActiveMdiChild )
						return true;
				}

			}

			return false;
		}

		internal static string GetFirstLineOfString( string text )
		{
			if ( text == null || text.Length == 0 )
				return string.Empty;

			bool foundNewLine = false;
			int index = 0;

			for ( ; index < text.Length; index++ )
			{
				if ( text[index] == '\n' )
				{
					foundNewLine = true;
					break;
				}
			}

			if ( !foundNewLine )
				return text;

			return text.Substring( 0, index );
		}
		
		#endregion // FormActiveForPainting

		#region GetMultiLineToolTipText

		/// <summary>
		/// The time line has the start of the activity, a dash, and the end. The end is read from
		/// the appointment cast, which is null for holidays and notes. A line with the subject and
		/// the location in parentheses follows only when either one is set.
		/// </summary>
		internal string GetActivityToolTipTextOffice2007( object activity, ref AppearanceData appearance, ref Rectangle toolTipRect )
		{
			if ( null == activity )
				return string.Empty;

			Appointment appointment	= activity as Appointment;
			Holiday holiday			= activity as Holiday;
			Note note				= activity as Note;
			if( null == appointment && null == holiday && null == note )
			{
				Debug.Assert( false, "GetActivityToolTipTextOffice2007 called with a null activity - unexpected." );
				return string.Empty;
			}

			// First, determine the subject and location strings.
			string subject	= null != appointment ? appointment.Subject : ( null != holiday ? holiday.Name : ( null != note ? note.Description : string.Empty ) );
			subject			= null == subject ? string.Empty : subject;
			string location	= null != appointment ? appointment.Location : string.Empty;
			location		= null == location ? string.Empty : location;

			// Using the subject and location, generate the tool tip text.
			StringBuilder stringBuilder = new StringBuilder( subject.Length + location.Length + 32 );
			stringBuilder.Append( GetFormattedActivityTime( activity, false ) );
			stringBuilder.Append( '-' );
			stringBuilder.Append( GetFormattedActivityTime( appointment, true ) );
			if ( subject.Length > 0 || location.Length > 0 )
				stringBuilder.Append( System.Environment.NewLine );
			if ( subject.Length > 0 )
				stringBuilder.Append( subject );
			if (location.Length > 0)
			{
				if ( subject.Length > 0 ) 
					stringBuilder.Append( ' ' );
				stringBuilder.Append( '(' );
				stringBuilder.Append( location );
				stringBuilder.Append( ')' );
			}

			string toolTipText = stringBuilder.ToString();
			
			return GetToolTipTextHelper( toolTipText, ref appearance, ref toolTipRect );
		}

		/// <summary>
		/// Builds the font from the appearance and scales it by ZoomFactor. It disposes only a font
		/// that it created here, and never the control's own Font.
		/// </summary>
		internal string GetToolTipTextHelper( string toolTipText, ref AppearanceData appearance, ref Rectangle toolTipRect )
		{
			// Setup the font to use while measuring the text
			Font fontToMeasureWith = this.Font;
			Font fontFromAppearance = appearance.CreateFont( fontToMeasureWith );
			bool shouldDisposeFont = fontFromAppearance != null;
			fontToMeasureWith = fontFromAppearance != null ? fontFromAppearance : fontToMeasureWith;

			// Take the ZoomFactor into account.
			if (this.ZoomFactor != 1f)
			{
				fontToMeasureWith = Utilities.GetFontForZoomFactor(fontToMeasureWith, this.ZoomFactor, shouldDisposeFont);
				shouldDisposeFont = true;
			}
			string toolTipTextMulti = this.GetToolTipTextHelper(toolTipText, fontToMeasureWith, ref toolTipRect);

			if (shouldDisposeFont)
				fontToMeasureWith.Dispose();

			return toolTipTextMulti;
		}

		/// <summary>
		/// The width starts at 100 scaled by zoom. When the text has more than one line, the width
		/// becomes the first line plus 5 pixels, and the height is measured so the text wraps at
		/// that width. Empty text sets the size to empty.
		/// </summary>
		internal string GetToolTipTextHelper( string toolTipText, Font font, ref Rectangle toolTipRect )
		{
			if ( toolTipText == null || toolTipText.Length == 0 )
			{
				toolTipRect.Size = Size.Empty;
				return string.Empty;
			}

			using ( Graphics g = this.CreateGraphics() )
			{
				int tipWidth = Utilities.GetZoomedValue(100, this.ZoomFactor, false);

				// If there are multiple lines in the text, make the first line fit.
				string[] tooltipTextLines = toolTipText.Split( System.Environment.NewLine.ToCharArray() );
				if ( tooltipTextLines.Length > 1 )
					tipWidth = Size.Ceiling( DrawUtility.MeasureString( g, tooltipTextLines[0], font ) ).Width + 5;

				// Measure the whole text within that width
				Size tipSize = Size.Ceiling( DrawUtility.MeasureString( g, toolTipText, font, tipWidth ) );
				tipSize.Width = tipWidth;
				toolTipRect.Size = tipSize;
			}

			return toolTipText;
		}

		internal void ShowToolTip( string toolTipText, Rectangle toolTipRect )
		{
			this.ShowToolTip( toolTipText, toolTipRect, 0 );
		}

		/// <summary>
		/// Nothing is shown during a drag or resize. When minWidthIfNeeded is positive and the
		/// tooltip needs more than that, the width is capped at it.
		/// </summary>
		internal void ShowToolTip( string toolTipText, Rectangle toolTipRect, int minWidthIfNeeded )
		{
			if ( this.IsDraggingOrResizingActivity )
				return;
			ToolTip toolTip	= this.ToolTipComponent;
			this.ConfigureToolTip();

			if ( null != toolTip )
			{
				toolTip.ToolTipText = toolTipText;
				if ( minWidthIfNeeded > 0 )
				{
                    if ( toolTip.CalcRequiredSize().Width > minWidthIfNeeded )
                        toolTipRect.Width = minWidthIfNeeded;
				}
				// Show the tool tip via the ToolTipComponent
				toolTip.Show( this.RectangleToScreen( toolTipRect ));
			}
		}
		
		#endregion // GetMultiLineToolTipText

		#region ResolveGeneralAppearance
        protected internal virtual void ResolveGeneralAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
		}
		#endregion ResolveGeneralAppearance

		#region OnClickToAddAppointmentUIElementClick

		/// <summary>
		/// Adds an all day appointment for the clicked date and owner and selects it.
		/// </summary>
		/// <param name="element">The click to add element that was clicked.</param>
		protected internal virtual void OnClickToAddAppointmentUIElementClick( ClickToAddAppointmentUIElement element )
		{
			// The new appointment starts at the default work day start time and ends at the
			// default work day end time on the clicked date. It is marked all day and becomes both
			// the pivot and the selected item.
			object instance = element.GetContext( typeof( System.DateTime ) );
			if( instance is System.DateTime )
			{
				DateTime firstActiveDate = (DateTime)instance;

				DateTime startDateTime = firstActiveDate.Date;
				startDateTime = startDateTime.Add( UltraCalendarInfo.workDayStartTimeDefault.TimeOfDay );

				DateTime endDateTime = firstActiveDate.Date;
				endDateTime = endDateTime.Add( UltraCalendarInfo.workDayEndTimeDefault.TimeOfDay);

				Owner owner = element.GetContext( typeof( Owner ) ) as Owner;

				Appointment app = new Appointment( startDateTime, endDateTime );
				app.Subject = string.Empty;
				app.AllDayEvent = true;
				app.Owner = owner;

				UltraCalendarInfo calendarInfo = this.CalendarInfo;

				this.clickToAddAppointment = calendarInfo.Appointments.Add( app );

				ISelectionManager selMgr = this as ISelectionManager;
				if (selMgr != null)
				{
					selMgr.SetPivotItem(this.clickToAddAppointment, false);
					selMgr.SelectItem(this.clickToAddAppointment, true);
				}
				else
					Debug.Assert(false, "Could not an ISelectionManager implementor in method 'OnClickToAddAppointmentUIElementClick' - unexpected.");
			}
			else
				Debug.Assert(false, "Could not get the date via GetContext in method 'OnClickToAddAppointmentUIElementClick' - unexpected.");
		} 

		#endregion // OnClickToAddAppointmentUIElementClick

		#region GetResolveAppearanceAppointment

		/// <summary>
		/// Reused Appointment to be passed to ResolveAppearance and ResolveFontData.
		/// </summary>
		private static Appointment resolveAppearanceAppointment = null;

		/// <summary>
		/// A single static appointment is reused for every control. Its calendar info, owner and
		/// all day flag are overwritten on each call, so the returned object is valid only until
		/// the next call.
		/// </summary>
		private static Appointment GetResolveAppearanceAppointment(UltraCalendarInfo calendarInfo, Owner owner, bool isAllDayEvent)
		{
			if (resolveAppearanceAppointment == null)
			{
				DateTime startDateTime, endDateTime;
				startDateTime = System.DateTime.Today.Add( UltraCalendarInfo.workDayStartTimeDefault.TimeOfDay );
				endDateTime = System.DateTime.Today.Add( UltraCalendarInfo.workDayEndTimeDefault.TimeOfDay );
				resolveAppearanceAppointment = new Appointment(startDateTime, endDateTime);
			}

			resolveAppearanceAppointment.InitCalendarInfo(calendarInfo);
			resolveAppearanceAppointment.Owner = owner;
			resolveAppearanceAppointment.AllDayEvent = isAllDayEvent;

			return resolveAppearanceAppointment;
		}

		#endregion // GetResolveAppearanceAppointment

		#region ResolveClickToAddIndicatorAppearance

		/// <summary>
		/// Fills in the role appearance first, but only when the resolution order uses the style
		/// before or after the control. ForeColor is removed from the request so that appointment
		/// resolution leaves it alone, and it is set at the end from the look's appearances. The
		/// alpha settings not yet resolved default to transparent back color, the fixed element
		/// alpha level for the foreground and border, and
		/// ClickToAddAppointmentUIElement.ALPHA_LEVEL.
		/// </summary>
		internal void ResolveClickToAddIndicatorAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner, bool isAllDayEvent )
		{
            bool office2007 = ViewStyleResolved == ViewStyle.Office2007;

			// resolve the role-specific appearance first
			UltraScheduleControlRoleBase scheduleControlRole = this.ScheduleControlRole;
			if (scheduleControlRole != null)
			{
				bool useStyleBefore = false, useStyleAfter = false, useControlInfo = true;
                Infragistics.Win.AppStyling.UIRole uiRole = null;
				Infragistics.Win.AppStyling.RoleState state = RoleState.Normal;

				ResolutionOrderInfo roInfo = scheduleControlRole.GetResolutionOrderInfo();

				useStyleBefore = roInfo.UseStyleBefore;
				useControlInfo = roInfo.UseControlInfo;
				useStyleAfter = roInfo.UseStyleAfter;
				uiRole = isAllDayEvent?
						scheduleControlRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleClickToAddAllDayEvent):
						scheduleControlRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleClickToAddAppointment);
				
				if (useStyleBefore || useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(uiRole, state, ref appData, ref requestedProps);
			}

			bool resolveForeColor = (requestedProps & AppearancePropFlags.ForeColor) == AppearancePropFlags.ForeColor;
			requestedProps &= ~AppearancePropFlags.ForeColor;

			Appointment resolveAppearanceAppointment = GetResolveAppearanceAppointment(CalendarInfo, owner, isAllDayEvent);
			ResolveAppointmentAppearance(resolveAppearanceAppointment, ref appData, ref requestedProps, true);

			// if there are any properties left to resolve, then perform normal activity resolution				
			AppearancePropFlags clickToAddFlags;

			clickToAddFlags = AppearancePropFlags.BackColorAlpha;

			if ( ( requestedProps & clickToAddFlags ) == clickToAddFlags && !appData.HasPropertyBeenSet( clickToAddFlags ) ) 
			{
				appData.BackColorAlpha = Alpha.Transparent;
				requestedProps &= ~clickToAddFlags;
			}

			clickToAddFlags = AppearancePropFlags.ForegroundAlpha;

			if ( ( requestedProps & clickToAddFlags ) == clickToAddFlags && !appData.HasPropertyBeenSet( clickToAddFlags ) ) 
			{
				appData.ForegroundAlpha = Alpha.UseAlphaLevel;
				requestedProps &= ~clickToAddFlags;
			}

			clickToAddFlags = AppearancePropFlags.BorderAlpha;

			if ( ( requestedProps & clickToAddFlags ) == clickToAddFlags && !appData.HasPropertyBeenSet( clickToAddFlags ) ) 
			{
				appData.BorderAlpha = Alpha.UseAlphaLevel;
				requestedProps &= ~clickToAddFlags;
			}

			clickToAddFlags = AppearancePropFlags.AlphaLevel;

			if ( ( requestedProps & clickToAddFlags ) == clickToAddFlags && !appData.HasPropertyBeenSet( clickToAddFlags ) ) 
			{
				appData.AlphaLevel = ClickToAddAppointmentUIElement.ALPHA_LEVEL;
				requestedProps &= ~clickToAddFlags;
			}

			// resolve fore color if necessary
			if (resolveForeColor)
			{
				var foreColorProp = AppearancePropFlags.ForeColor;
				var ugc = this.CalendarLook;
				if (isAllDayEvent)
				{
					if (ugc.HasAllDayEventAppearance && ugc.AllDayEventAppearance.HasPropertyBeenSet(foreColorProp))
						ugc.AllDayEventAppearance.MergeData(ref appData, ref foreColorProp);
				}
				if (ugc.HasAppointmentAppearance && ugc.AppointmentAppearance.HasPropertyBeenSet(foreColorProp))
					ugc.AppointmentAppearance.MergeData(ref appData, ref foreColorProp);

				// final check
				if (appData.ForeColor.IsEmpty)
				{
                    if (office2007)
                    {
                        var dayAppearance = ugc.Outlook2007ColorSchemes;
                    }
                    else
                    {
                        appData.ForeColor = SystemColors.WindowText;
                    }
				}
			}
		} // ResolveClickToAddIndicatorAppearance

		#endregion // ResolveClickToAddIndicatorAppearance

		#region RemoveClickToAddAppointmentUIElement

		internal static void RemoveClickToAddAppointmentUIElement()
		{
			if ( null != clickToAddAppointmentElementParent )
				RemoveClickToAddAppointmentUIElement( clickToAddAppointmentElementParent, true );
		}

		/// <summary>
		/// Clears the cached parent whether or not an element was found. Invalidation is skipped on
		/// a disposed parent.
		/// </summary>
		internal static void RemoveClickToAddAppointmentUIElement( UIElement parentElement, bool invalidate )
		{
			if ( null == parentElement )
				return;

			UIElementsCollection uiElements = parentElement.ChildElements;
			UIElement clickToAddElement = parentElement.GetDescendant( typeof( ClickToAddAppointmentUIElement ) );
			if ( null != clickToAddElement )
				uiElements.Remove( clickToAddElement );

			clickToAddAppointmentElementParent = null;

			if ( !parentElement.Disposed && invalidate )
				parentElement.Invalidate( true );
		} 

		#endregion // RemoveClickToAddAppointmentUIElement

		#region AddClickToAddAppointmentUIElement

		/// <summary>
		/// Cached parent of most recently added ClickToAddAppointmentUIElement. Used when removing the element.
		/// </summary>
		internal static UIElement clickToAddAppointmentElementParent = null;

		/// <summary>
		/// At most one click-to-add element exists in the process. The element under the cached
		/// parent is removed first. Nothing is added over an element that already shows the pending
		/// click-to-add appointment, or while an activity is being dragged or resized.
		/// </summary>
		internal static void AddClickToAddAppointmentUIElement( UIElement parentElement, Rectangle rect, bool isAllDayEvent, bool invalidate )
		{
			if ( null == parentElement )
			{
				Debug.Assert( false, "'parentElement' null in UltraScheduleControlBase.AddClickToAddAppointmentUIElement - unexpected." );
				return;
			}

			if ( null != clickToAddAppointmentElementParent )
				RemoveClickToAddAppointmentUIElement( clickToAddAppointmentElementParent, invalidate );

			UltraScheduleControlBase control = parentElement.Control as UltraScheduleControlBase;
			// Prevent the ClickToAdd uielement from being added on top of an existing element instead
			// of in it's place
			if ( null != control && null != control.clickToAddAppointment )
			{
				UIElement foundElement = parentElement.GetDescendant( typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.AppointmentUIElement ), control.clickToAddAppointment );

				if ( null != foundElement )
					return;
			}
			
			if ( null != control && control.IsDraggingOrResizingActivity )
				return;

			UIElementsCollection uiElements = parentElement.ChildElements;
			ClickToAddAppointmentUIElement clickToAddElement = ClickToAddAppointmentUIElement.GetInstance(parentElement, isAllDayEvent);
			clickToAddElement.Rect = rect;
			uiElements.Add( clickToAddElement );
			clickToAddAppointmentElementParent = parentElement;

			if ( invalidate )
				parentElement.Invalidate( true );
		} 

		#endregion // AddClickToAddAppointmentUIElement

		#region ResolveAppointmentAppearance

		internal void ResolveAppointmentAppearance( Appointment appointment, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppointmentAppearance( appointment, ref appearance, ref requestedProps, false );
		}

		protected internal virtual void ResolveAppointmentAppearance(Appointment appointment, ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool isClickToAddIndicator) { }
		#endregion // ResolveAppointmentAppearance

		#region ResolveDayOfWeekTextAppearance

		internal void ResolveDayOfWeekTextAppearance( System.DateTime date, ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraCalendarLook calendarLook = this.CalendarLook;
				
			//Get the settings from the calendar button look that are not
			//specific to Today or Selected Dates
			calendarLook.ResolveDayOfWeekHeaderAppearance(this.ScheduleControlRole, (DayOfWeekEnum)date.DayOfWeek, ref appearance, ref requestedProps, false);

			//  Business Logic: Bold off / center on / middle on			
			//  if bold is not selected through appstyling or a provided appearance
			//  then turn it off
			//
			if ((requestedProps & AppearancePropFlags.FontBold) != 0)
			{
				if (!appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold))
				{
					appearance.FontData.Bold = DefaultableBoolean.False;
					requestedProps &= ~AppearancePropFlags.FontBold;
				}
			}

			if ((requestedProps & AppearancePropFlags.TextHAlign) != 0)
			{
				if (!appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
				{
					appearance.TextHAlign = Infragistics.Win.HAlign.Center;
					requestedProps &= ~AppearancePropFlags.TextHAlign;
				}
			}

			if ((requestedProps & AppearancePropFlags.TextVAlign) != 0)
			{
				if (!appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
				{
					appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
					requestedProps &= ~AppearancePropFlags.TextVAlign;
				}
			}

			this.ResolveDayHeaderAppearance( date, ref appearance, ref requestedProps, null, false );

			requestedProps &= (AppearancePropFlags)65011720L;


		} // ResolveDayOfWeekTextAppearance

		#endregion // ResolveDayOfWeekTextAppearance

		#region ResolveDayHeaderAppearance
        protected internal virtual void ResolveDayHeaderAppearance( System.DateTime date, ref AppearanceData appData, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking )
		{			
		}
		#endregion ResolveDayHeaderAppearance

		#region OnVisibleChanged

		protected override void OnVisibleChanged( EventArgs e )
		{
			if ( this.Disposing || this.IsDisposed )
				return;

			base.OnVisibleChanged( e );

			if ( false == this.Visible )
			{
				IEmbeddableEditorOwner editor = this.EditorInfoProvider;

				// Also exit edit mode when the visible property changes to false.
				if ( editor != null && editor.IsInEditMode )
				{
					editor.ExitEditMode( false, true );
				}
			}
		}

		#endregion // OnVisibleChanged

		#region ShouldDisplayClickToAddAppointmentUIElement

		internal bool ShouldDisplayClickToAddAppointmentUIElement( bool propertyValue, DateTime date, Owner owner )
		{
			return this.ShouldDisplayClickToAddAppointmentUIElement( propertyValue, date, owner, false );
		}

		/// <summary>
		/// Hides the indicator for a locked owner, while an editor dropdown is open, during a drag
		/// or resize, and when the slot is the one being used to edit the click-to-add appointment.
		/// Otherwise it returns propertyValue.
		/// </summary>
		internal bool ShouldDisplayClickToAddAppointmentUIElement( bool propertyValue, DateTime date, Owner owner, bool isInAllDayEventArea )
		{
			// We shouldn't display this if the owner is locked
			if ( null != owner && owner.Locked )
				return false;

			IEmbeddableEditorOwner editing = this.EditorInfoProvider;

			bool editingInProgress = this.EditorInfoProvider.IsInEditMode;
			bool editingClickToAddAppointment = editingInProgress && clickToAddAppointment != null && editing.IsActivityInEditMode( clickToAddAppointment );

			// We should not display the click to add UI element if an activity is in edit mode with the dropdown open
			if ( editingInProgress )
			{
				EmbeddableEditorBase editor = editing.GetEditor( editing.ActivityInEditMode );

				if ( editor != null && editor.IsDroppedDown == true )
					return false;
			}

			if ( this.IsDraggingOrResizingActivity )
				return false;

			if ( clickToAddAppointment != null )
			{
				// Only do the comparison when in edit mode. Otherwise we end up messing up the display if the
				// activity has switched locations.
				//
				bool isClickToAddAppointmentInSameLocation = clickToAddAppointment.Owner == owner || ( owner == null && clickToAddAppointment.Owner.IsUnassigned );

				// The all day area only compares the date
				DateTime startDate = isInAllDayEventArea ? clickToAddAppointment.StartDateTime.Date : clickToAddAppointment.StartDateTime;
				bool isClickToAddAppointmentAtSameTime = startDate == date;

				if ( isClickToAddAppointmentInSameLocation && isClickToAddAppointmentAtSameTime && editingInProgress )
				{
					if ( isInAllDayEventArea == false || clickToAddAppointment.AllDayEvent == true )
					{
						return false;
					}
				}
			}

			return propertyValue;
		}

		#endregion // ShouldDisplayClickToAddAppointmentUIElement

		#region GetArrowImage

		internal System.Drawing.Image GetArrowImage(bool from)
		{
			if (this.arrowImages == null)
				this.arrowImages = new Image[2];

			if (from && this.arrowImages[0] == null)
				this.arrowImages[0] = ToFromArrow.GetFromArrowImage();

			if (!from && this.arrowImages[1] == null)
				this.arrowImages[1] = ToFromArrow.GetToArrowImage();

			return from ? this.arrowImages[0] : this.arrowImages[1];
		}
		#endregion // GetArrowImage

		#endregion // OnCustomGraphicsRequest

		#region IsDraggingOrResizingActivity

		/// <summary>
		/// Gets whether or not the user is dragging or resizing an activity.
		/// </summary>
		internal protected virtual bool IsDraggingOrResizingActivity
		{
			get { return false; }
		} // IsDraggingOrResizingActivity
		#endregion // IsDraggingOrResizingActivity

		#region MouseButtons

		/// <summary>
		/// When set, this takes the place of the live Control.MouseButtons value for all controls
		/// until it is cleared.
		/// </summary>
		private static System.Nullable<MouseButtons> mouseButtons = null;

		internal static MouseButtons MouseButtons
		{
			get { return mouseButtons != null ? mouseButtons.Value : System.Windows.Forms.Control.MouseButtons; }
		}

		internal static void SetMouseButtons(MouseButtons value)
		{
			mouseButtons = new System.Nullable<MouseButtons>(value);
		}

		internal static void ClearMouseButtons()
		{
			mouseButtons = null;
		}

		#endregion //MouseButtons

		#region Embeddable Editors

		#region ResolveEmbeddableEditorAppearance

		internal virtual bool ResolveEmbeddableEditorAppearance( object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea )
		{
			return false;
		}

		#endregion // ResolveEmbeddableEditorAppearance

		#endregion // Embeddable Editors

		#region GetLogicalDayExtent/GetMinDate/GetMaxDate

		internal DateTime MinDate
		{
			get
			{
				return GetMinDate( this.CalendarInfo );
			}
		}

		internal DateTime MaxDate
		{
			get
			{
				return GetMaxDate( this.CalendarInfo );
			}
		}

		internal static DateTime GetMinDate( UltraCalendarInfo calendarInfo )
		{
			// The calendar info's limits are clamped to the range the current culture's calendar
			// supports. The max is pushed to the latest time of its day before it is clamped.
			DateTime minSupportedDateTime = System.Globalization.CultureInfo.CurrentCulture.Calendar.MinSupportedDateTime;

			// make sure we haven't fallen below the minimum possible date
			DateTime minDate = calendarInfo != null ? calendarInfo.MinDate : minSupportedDateTime;
			if ( minDate < minSupportedDateTime )
				minDate = minSupportedDateTime;

			return minDate;
		}

		internal static DateTime GetMaxDate( UltraCalendarInfo calendarInfo )
		{
			DateTime maxSupportedDateTime = System.Globalization.CultureInfo.CurrentCulture.Calendar.MaxSupportedDateTime;

			// make sure we haven't gone above the maximum possible date
			DateTime maxDate = calendarInfo != null ? calendarInfo.MaxDate : maxSupportedDateTime;
			maxDate = UltraCalendarInfo.ForceLatestTimeOfDay( maxDate );
			if ( maxDate > maxSupportedDateTime )
				maxDate = maxSupportedDateTime;

			return maxDate;
		}

		/// <summary>
		/// Computes the start and end of the logical day that contains the date, trimmed so the
		/// view shows only whole rows of the primary interval. It returns false, leaving the plain
		/// calendar day (midnight to the latest time of that day) in the out values, when the
		/// interval has no logical day support or the calendar info reports no logical day.
		/// </summary>
		internal static bool GetLogicalDayExtent( UltraCalendarInfo calendarInfo, DateTimeInterval primaryInterval, DateTime date, out DateTime start, out DateTime end, out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration, bool supportsOnlyEvenlyDivisibleOffsets )
		{
			logicalDayOffset = TimeSpan.Zero;
			logicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;
			start = date.Date;
			end = UltraCalendarInfo.ForceLatestTimeOfDay( date );

			if ( false == primaryInterval.SupportsLogicalDay )
				return false;

			bool result = calendarInfo.GetLogicalDayExtent( date, out start, out end, false );

			if ( true == result )
			{
				logicalDayOffset = calendarInfo.LogicalDayOffset;
				logicalDayDuration = calendarInfo.LogicalDayDuration;

				// If the offset is not evenly divisible by the interval, increment
				// the logicalDayOffset and start accordingly correcting the duration at the end.
				// This helps ensure there will not be an extra thin row of cells at the
				// beggining or end of a view of cells.
				// 
				// Example, month view with 30 minutes offset, no end offset, and a 15 minute interval:
				// if we do not make this adjustment, the first row of the month view will only be 15 mins high,
				// and all other rows will be 30.

				int primaryTotalMinutes = (int)primaryInterval.NormalSpan.TotalMinutes;
				TimeSpan offsetFromLogicalDayStart = TimeSpan.Zero;
				int minuteOffset = 0;
				int remainder = 0;

				// first adjust the start

				// start represents the exact start of the logical day.  We want to calculate the difference
				// between that time and the start of the date

				TimeSpan startOffset = start.Subtract( date.Date );
				minuteOffset = (int)startOffset.TotalMinutes;

				// calculate the remainder
				int spanInMinutes = primaryTotalMinutes / primaryInterval.Interval;
				// The remainder is how far the logical day start falls past a row boundary.
				// Example: a start 30 minutes after midnight with 15 minute rows leaves 0, so
				// nothing moves; a start 40 minutes after midnight leaves 10.
				Math.DivRem( minuteOffset, spanInMinutes, out remainder );

				if ( remainder != 0 )
				{
					// The start, and with it the offset, is pushed forward only when the caller
					// allows only evenly divisible offsets. Otherwise the start stays where it is,
					// and only the end below gets trimmed.
					if ( supportsOnlyEvenlyDivisibleOffsets )
					{
						// update start and end
						offsetFromLogicalDayStart = TimeSpan.FromMinutes( remainder );
						logicalDayOffset = logicalDayOffset.Add( offsetFromLogicalDayStart );
						start = start.Add( offsetFromLogicalDayStart );
					}
				}

				// now adjust the end

				// since we've already calculated start, we modify it by remainder here to
				// allow an accurate test of the true logical day end.
				TimeSpan span = end.Subtract( start );
				// This is measured from the start as moved above, so the end gets trimmed against
				// the real first row rather than midnight.
				minuteOffset = (int)span.TotalMinutes;

				Math.DivRem( minuteOffset, primaryTotalMinutes, out remainder );
				// Example: a 24 hour span with 25 minute rows leaves 1440 mod 25 = 15. The end and
				// the duration each lose 15 minutes, so the last row is not a thin partial one.
				if ( remainder > 0 )
				{
					// using the remainder, determine how much to shave off the end
					offsetFromLogicalDayStart = TimeSpan.FromMinutes( remainder );

					// calculate the new logical day duration
					// (it can only be smaller than 24 hours)
					logicalDayDuration = logicalDayDuration.Subtract( offsetFromLogicalDayStart );

					// subtract off remainder ensuring a full row with no blank space at the end
					end = end.Subtract( offsetFromLogicalDayStart );
				}

				// now make sure a negative logicalDayOffset behaves in a predictable way
				if ( logicalDayOffset < TimeSpan.Zero )
				{
					DateTime startYesterday = start.AddDays( -1 );
					DateTime endYesterday = end.AddDays( -1 );
					DateTime startTomorrow = start.AddDays( 1 );
					DateTime endTomorrow = end.AddDays( 1 );

					int switchDay = ( ( date >= startYesterday && date <= endYesterday ) ? -1
						: ( ( date >= startTomorrow && date <= endTomorrow ) ? 1 : 0 ) );

					if ( switchDay != 0 )
					{
						// -1 means yesterday, 0 means today, 1 mean tomorrow
						start = start.AddDays( switchDay );
						end = end.AddDays( switchDay );
					}
				}
			}

			return result;
		}

		#endregion // GetLogicalDayExtent/GetMinDate/GetMaxDate

		#endregion Private/Internal Methods

		#region Events

		internal event System.EventHandler<CalendarInfoAttachedEventArgs> CalendarInfoAttached;

		internal class CalendarInfoAttachedEventArgs : EventArgs
		{
			UltraCalendarInfo newCalendarInfo = null;
			UltraCalendarInfo oldCalendarInfo = null;

			internal CalendarInfoAttachedEventArgs( UltraCalendarInfo newCalendarInfo, UltraCalendarInfo oldCalendarInfo )
			{
				this.newCalendarInfo = newCalendarInfo;
				this.oldCalendarInfo = oldCalendarInfo;
			}

			internal UltraCalendarInfo New { get { return this.newCalendarInfo; } }
			internal UltraCalendarInfo Old { get { return this.oldCalendarInfo; } }
		}

		internal event System.EventHandler<CalendarLookAttachedEventArgs> CalendarLookAttached;

		internal class CalendarLookAttachedEventArgs : EventArgs
		{
			UltraCalendarLook newCalendarLook = null;
			UltraCalendarLook oldCalendarLook = null;

			internal CalendarLookAttachedEventArgs( UltraCalendarLook newCalendarLook, UltraCalendarLook oldCalendarLook )
			{
				this.newCalendarLook = newCalendarLook;
				this.oldCalendarLook = oldCalendarLook;
			}

			internal UltraCalendarLook New { get { return this.newCalendarLook; } }
			internal UltraCalendarLook Old { get { return this.oldCalendarLook; } }
		}

		#endregion // Events

		#region Utility Methods

		#region Format String Helpers

		/// <summary>
		/// Culture day names in the format are swapped for the day's custom descriptions, quoted as
		/// literals. "dddd" is replaced before "ddd" so the shorter token does not break up the
		/// longer one.
		/// </summary>
		internal void ApplyDayOfWeekDescriptionToFormatString( DateTime date, ref string formatString )
		{
			DayOfWeek dayOfWeek = this.CalendarInfo.DaysOfWeek[ date.DayOfWeek ];
			if ( dayOfWeek == null )
				return;

			if ( formatString == null || formatString == string.Empty )
				return;

			bool hasLongDescription = dayOfWeek.LongDescription != null && dayOfWeek.LongDescription.Length > 0;
			bool hasShortDescription = dayOfWeek.ShortDescription != null && dayOfWeek.ShortDescription.Length > 0;

			if ( !hasLongDescription && !hasShortDescription )
				return;

			if ( hasLongDescription )
			{
				StringBuilder longDescription = new StringBuilder( "'" );
				longDescription.Append( dayOfWeek.LongDescription );
				longDescription.Append( "'" );
				ReplaceIfNotInsideLiteralString( "dddd", longDescription.ToString(), ref formatString );
			}

			if ( hasShortDescription )
			{
				StringBuilder shortDescription = new StringBuilder( "'" );
				shortDescription.Append( dayOfWeek.ShortDescription );
				shortDescription.Append( "'" );
				ReplaceIfNotInsideLiteralString( "ddd", shortDescription.ToString(), ref formatString );
			}
		}

		/// <summary>
		/// "MMMM" is replaced before "MMM" for the same reason.
		/// </summary>
		internal void ApplyMonthOfYearDescriptionToFormatString( DateTime date, ref string formatString )
		{
			MonthOfYear monthOfYear = this.CalendarInfo.MonthsOfYear[ date.Month ];
			if ( monthOfYear == null )
				return;

			if ( formatString == null || formatString.Length == 0 )
				return;

			bool hasLongDescription = monthOfYear.LongDescription != null && monthOfYear.LongDescription.Length > 0;
			bool hasShortDescription = monthOfYear.ShortDescription != null && monthOfYear.ShortDescription.Length > 0;

			if ( !hasLongDescription && !hasShortDescription )
				return;

			if ( hasLongDescription )
			{
				StringBuilder longDescription = new StringBuilder( "'" );
				longDescription.Append( monthOfYear.LongDescription );
				longDescription.Append( "'" );
				ReplaceIfNotInsideLiteralString( "MMMM", longDescription.ToString(), ref formatString );
			}

			if ( hasShortDescription )
			{
				StringBuilder shortDescription = new StringBuilder( "'" );
				shortDescription.Append( monthOfYear.ShortDescription );
				shortDescription.Append( "'" );
				ReplaceIfNotInsideLiteralString( "MMM", shortDescription.ToString(), ref formatString );
			}
		}

		/// <summary>
		/// Removes characters one at a time from each end until the end is a date token (d, M, y)
		/// or a quote. Each removal calls the method again on the shorter string. An empty result
		/// stops the recursion.
		/// </summary>
		internal static void StripLiteralsOffEndsOfDateFormatString( ref string val )
		{
			if ( val == null || val.Length == 0 )
				return;

			if ( !val.EndsWith( "d" ) && !val.EndsWith( "M" ) && !val.EndsWith( "y" ) && !val.EndsWith( "'" ) )
			{
				val = val.Substring( 0, val.Length - 1 );
				StripLiteralsOffEndsOfDateFormatString( ref val );
			}

			if ( !val.StartsWith( "d" ) && !val.StartsWith( "M" ) && !val.StartsWith( "y" ) && !val.StartsWith( "'" ) )
			{
				val = val.Substring( 1, val.Length - 1 );
				StripLiteralsOffEndsOfDateFormatString( ref val );
			}
		}

		/// <summary>
		/// Does the same for time tokens (h, H, m, s, t) or a quote.
		/// </summary>
		internal static void StripLiteralsOffEndsOfTimeFormatString( ref string val )
		{
			if ( val == null || val.Length == 0 )
				return;

			if ( !val.EndsWith( "h" ) && !val.EndsWith( "H" ) && !val.EndsWith( "m" ) && !val.EndsWith( "s" ) && !val.EndsWith( "t" ) && !val.EndsWith( "'" ) )
			{
				val = val.Substring( 0, val.Length - 1 );
				StripLiteralsOffEndsOfTimeFormatString( ref val );
			}

			if ( !val.StartsWith( "h" ) && !val.StartsWith( "H" ) && !val.StartsWith( "m" ) && !val.StartsWith( "s" ) && !val.StartsWith( "t" ) && !val.StartsWith( "'" ) )
			{
				val = val.Substring( 1, val.Length - 1 );
				StripLiteralsOffEndsOfTimeFormatString( ref val );
			}
		}

		/// <summary>
		/// With one quote the quote is removed. With another odd count, the loop walks back from
		/// the end: a quote in the last place is cut off and the method returns, and any other
		/// quote before it is removed. Whatever path is taken, the finally block removes every
		/// backslash.
		/// </summary>
		internal static void CleanFormatString( ref string formatString )
		{
			if ( formatString == null || formatString.Length == 0 )
				return;

			try
			{
				char quote = '\'';
				int quoteCount = 0;

				for ( int i = 0; i < formatString.Length; i++ )
				{
					if ( formatString[i] == quote )
						quoteCount++;
				}

				// A single quote is simply removed
				if ( quoteCount == 1 )
				{
					formatString = formatString.Replace( "'", "" );
					return;
				}

				// Remove unbalanced quotes
				if ( quoteCount % 2 != 0 )
				{
					// The loop stops above index 0, so a quote in the first place is never removed
					// here.
					for ( int i = formatString.Length - 1; i > 0; i-- )
					{
						if ( formatString[i] != quote )
							continue;

						if ( i == formatString.Length - 1 )
						{
							formatString = formatString.Substring( 0, formatString.Length - 1 );
							return;
						}

						formatString = formatString.Substring( 0, i ) + formatString.Substring( i + 1, formatString.Length - ( i + 1 ) );
					}
				}
			}
			finally
			{
				formatString = formatString.Replace( "\\", string.Empty );
			}
		}

		/// <summary>
		/// True when the month's parity differs from the current month's. This gives alternating
		/// months relative to today, not relative to the calendar year.
		/// </summary>
		internal static bool IsMonthAlternate( DateTime date )
		{
			DateTime today = DateTime.Today;
			int todayParity = today.Month % 2;
			int dateParity = date.Month % 2;

			return todayParity != dateParity;
		}

		/// <summary>
		/// Replaces oldValue only outside single-quoted literals. Splitting on the quote puts
		/// literal text at the odd indexes. When there is exactly one quote, the split gives two
		/// parts and the quote is simply removed.
		/// </summary>
		internal static void ReplaceIfNotInsideLiteralString( string oldValue, string newValue, ref string val )
		{
			if ( val == null || val.Length == 0 )
				return;

			char[] separators = new char[] { '\'' };
			string[] parts = val.Split( separators );

			// A single quote; just remove it
			if ( parts.Length == 2 )
			{
				val = val.Replace( separators[0].ToString(), string.Empty );
				return;
			}

			string monthDayPattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
			string[] originalParts = val.Split( separators );

			for ( int i = 0; i < parts.Length; i++ )
			{
				// Every odd part lies inside a literal
				bool isLiteral = i % 2 == 1;

				if ( isLiteral && monthDayPattern != null && monthDayPattern.Length > 0 )
				{
					// A literal is replaced as well when it appears in the culture's month/day
					// pattern and the part just before it in the original string equals oldValue,
					// which has to be "d" or "M".
					if ( monthDayPattern.IndexOf( parts[i] ) >= 0 && i > 0 )
					{
						if ( oldValue.Equals( originalParts[i - 1] ) && ( oldValue.Equals( "d" ) || oldValue.Equals( "M" ) ) )
							parts[i] = newValue;
					}
				}

				if ( !isLiteral )
					parts[i] = parts[i].Replace( oldValue, newValue );
			}

			string result = string.Empty;
			string quote = separators[0].ToString();

			// Puts the quotes back between the parts. A string that starts or ends with a quote
			// gets that quote at the edge in place of the empty part there.
			for ( int i = 0; i < parts.Length; i++ )
			{
				if ( ( val.StartsWith( quote ) && i == 0 ) || ( val.EndsWith( quote ) && i == parts.Length - 1 ) )
					result += quote;
				else if ( i == parts.Length - 1 && !val.EndsWith( quote ) )
					result += parts[i];
				else
					result = string.Concat( result, parts[i], quote );
			}

			// Joining can leave a doubled quote at the end, and one of the two is dropped.
			if ( result.Length > 1 )
			{
				if ( result.Substring( result.Length - 2, 2 ) == string.Concat( quote, quote ) )
					result = result.Substring( 0, result.Length - 1 );
			}

			val = result;
		}

		/// <summary>
		/// RemoveYear is tried first. If it throws, a format with no quotes just loses every 'y'. A
		/// quoted format instead loses the year part of the culture's year/month pattern, which is
		/// that pattern minus the longest start of the month/day pattern found inside it, and then
		/// loses any 'y' outside quotes.
		/// </summary>
		internal static void StripYearPortionFromFormatString( ref string formatString )
		{
			try
			{
				formatString = RemoveYear( formatString );
				return;
			}
			catch
			{
			}

			if ( !ContainsChar( formatString, '\'' ) )
			{
				formatString = formatString.Replace( "y", string.Empty );
				return;
			}

			string yearPortion = string.Empty;
			string yearMonthPattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.YearMonthPattern;
			string monthDayPattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
			string monthPortion = monthDayPattern;
			bool found = false;

			// Find the longest start of the month/day pattern within the year/month pattern
			for ( ; monthPortion.Length > 0; monthPortion = monthPortion.Substring( 0, monthPortion.Length - 1 ) )
			{
				if ( yearMonthPattern.IndexOf( monthPortion ) >= 0 )
				{
					found = true;
					break;
				}
			}

			if ( found )
			{
				yearPortion = yearMonthPattern;
				yearPortion = yearPortion.Replace( monthPortion, string.Empty );
				formatString = formatString.Replace( yearPortion, string.Empty );
			}

			ReplaceIfNotInsideLiteralString( "y", string.Empty, ref formatString );
		}

		/// <summary>
		/// Builds the format again from its regex tokens, leaving out the year and the separators
		/// around it. Separators seen since the last month or day token are held as pending. When a
		/// year turns up they are removed, and tokens right after a year are skipped until the next
		/// month or day. Example: "d MMMM yyyy" becomes "d MMMM".
		/// </summary>
		private static string RemoveYear( string format )
		{
			string pattern = "(?<literals>('[^']*'))|(?<year>[y]+)|(?<month>[M]+)|(?<era>gg)|(?<day>d+)|(?<separator>[/,.]+)|(?<whitespace>[\\f\\n\\r\\t\\v\\x85\\p{Z}]+)|(?<other>[^\\f\\n\\r\\t\\v\\x85\\p{Z}'Mdgy]+)";
			Regex regex = new Regex( pattern, RegexOptions.ExplicitCapture );
			MatchCollection matches = regex.Matches( format );

			StringBuilder result = new StringBuilder();
			int pendingStart = -1;
			int lastDatePartEnd = -1;
			bool afterYear = false;

			foreach ( Match match in matches )
			{
				for ( int groupIndex = 0; groupIndex < match.Groups.Count; groupIndex++ )
				{
					Group group = match.Groups[groupIndex];
					// Group 0 is the whole match, and it would repeat text that one of the named
					// groups already holds.
					if ( !group.Success || group.GetType() == typeof( Match ) )
						continue;

					switch ( regex.GroupNameFromNumber( groupIndex ) )
					{
						case "year":
							// Drop the separators that led up to the year
							if ( pendingStart >= 0 )
								result.Remove( pendingStart, result.Length - pendingStart );
							afterYear = true;
							break;

						case "month":
						case "day":
							afterYear = false;
							// When two date parts would touch once the year between them is gone,
							// a space keeps them apart, so "M" and "d" do not run together into
							// "Md".
							if ( lastDatePartEnd == result.Length )
								result.Append( ' ' );
							result.Append( group.Value );
							lastDatePartEnd = result.Length;
							pendingStart = -1;
							break;

						case "separator":
						case "literals":
						case "whitespace":
						case "other":
							if ( !afterYear )
							{
								if ( pendingStart == -1 )
									pendingStart = result.Length;
								result.Append( group.Value );
							}
							break;
					}
				}
			}

			return result.ToString();
		}

		#endregion // Format String Helpers

		#region ContainsChar

		internal static bool ContainsChar(string text, char character)
		{
			// If the specifield string is empty, return false
			if (text == null || text.Length == 0)
				return false;

			for (int i = 0; i < text.Length; ++i)
			{
				if (text[i] == character)
					return true;
			}

			return false;
		}

		#endregion // ContainsChar

		#region HasUnmanagedCodeRights

		internal static bool HasUnmanagedCodeRights
		{
			get
			{
				try
				{
					SecurityPermission permission = new SecurityPermission( SecurityPermissionFlag.UnmanagedCode );

					if ( Utilities.CanAssert )
						permission.Assert();

					permission.Demand();
					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		#endregion // HasUnmanagedCodeRights

		#region IsAnyDayInDateRangeEnabled

		/// <summary>
		/// Both ends are checked first. Then every day from the earlier date to the later one is
		/// checked. Reversed input is swapped, but the swapped values keep their time parts.
		/// </summary>
		internal bool IsAnyDayInDateRangeEnabled( DateTime startDate, DateTime endDate )
		{
			if ( this.CalendarInfo.IsDateEnabled( startDate ) || this.CalendarInfo.IsDateEnabled( endDate ) )
				return true;

			DateTime currentDate = startDate.Date;
			DateTime lastDate = endDate.Date;

			if ( startDate > endDate )
			{
				currentDate = endDate;
				lastDate = startDate;
			}

			for ( ; currentDate <= lastDate; currentDate = currentDate.AddDays( 1 ) )
			{
				if ( this.CalendarInfo.IsDateEnabled( currentDate ) )
					return true;
			}

			return false;
		}

		#endregion // IsAnyDayInDateRangeEnabled

		#region Activity Time And ToolTip Text

		/// <summary>
		/// Returns the formatted start or end time of the specified appointment.
		/// </summary>
		/// <param name="appointment">The appointment.</param>
		/// <param name="endTime">True to format the end time, false to format the start time.</param>
		/// <returns>The formatted time, or an empty string for a null or all day appointment.</returns>
		public static string GetFormattedAppointmentTime( Appointment appointment, bool endTime )
		{
			if ( appointment == null || appointment.AllDayEvent )
				return string.Empty;

			return GetFormattedActivityTime( appointment, endTime );
		}

		/// <summary>
		/// Anything that is not an appointment, and any all day appointment, is formatted from
		/// today at midnight, not from the activity's own times.
		/// </summary>
		internal static string GetFormattedActivityTime( object activity, bool endTime )
		{
			DateTime time = DateTime.Today;
			Appointment appointment = activity as Appointment;
			bool isAllDayEvent = appointment == null || appointment.AllDayEvent;

			if ( appointment != null && !isAllDayEvent )
				time = endTime ? appointment.EndDateTime : appointment.StartDateTime;

			return GetFormattedActivityTime( time );
		}

		/// <summary>
		/// Drops the seconds and the AM/PM field from the culture's long time pattern. When an 'h'
		/// is left, the lower-case designator is added after the time with no space. Example:
		/// "h:mm:ss tt" becomes "h:mm", and 14:05 is shown as "2:05pm" in an English culture.
		/// </summary>
		internal static string GetFormattedActivityTime( DateTime time )
		{
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
			string amDesignator = culture.DateTimeFormat.AMDesignator.ToLower( culture );
			string pmDesignator = culture.DateTimeFormat.PMDesignator.ToLower( culture );
			string timeFormat = culture.DateTimeFormat.LongTimePattern;

			// Remove the seconds and the designator from the pattern
			ReplaceIfNotInsideLiteralString( "s", string.Empty, ref timeFormat );
			ReplaceIfNotInsideLiteralString( "t", string.Empty, ref timeFormat );
			StripLiteralsOffEndsOfTimeFormatString( ref timeFormat );

			bool isTwelveHourFormat = ContainsChar( timeFormat, 'h' );

			StringBuilder stringBuilder = new StringBuilder( time.ToString( timeFormat ) );

			if ( isTwelveHourFormat )
			{
				if ( time.Hour < 12 )
					stringBuilder.Append( amDesignator );
				else
					stringBuilder.Append( pmDesignator );
			}

			return stringBuilder.ToString();
		}

		internal static string GetAppointmentToolTipText( Appointment appointment )
		{
			return GetAppointmentToolTipText( appointment, true );
		}

		/// <summary>
		/// Returns an empty string for a null or all day appointment. The start time, in the system
		/// time format, is taken out of the subject so it does not show twice.
		/// </summary>
		internal static string GetAppointmentToolTipText( Appointment appointment, bool includeTimeRange )
		{
			if ( appointment == null || appointment.AllDayEvent )
				return string.Empty;

			StringBuilder stringBuilder = new StringBuilder( 50 );

			if ( includeTimeRange )
			{
				stringBuilder.Append( GetFormattedAppointmentTime( appointment, false ) );
				stringBuilder.Append( '-' );
				stringBuilder.Append( GetFormattedAppointmentTime( appointment, true ) );
			}

			string startTimeText = appointment.StartDateTime.ToString( UltraDayView.GetSystemTimeFormatString() );

			if ( appointment.Subject != null && appointment.Subject.Length > 0 )
			{
				// Remove the start time from the subject
				string subject = appointment.Subject;
				if ( subject.Contains( startTimeText ) )
					subject = subject.Replace( startTimeText, "" );

				if ( subject.Length > 0 )
				{
					stringBuilder.Append( ' ' );
					stringBuilder.Append( subject );
				}
			}

			if ( appointment.Location != null && appointment.Location.Length > 0 )
			{
				stringBuilder.Append( " (" );
				stringBuilder.Append( appointment.Location );
				stringBuilder.Append( ")" );
			}

			// The description, cut to MaxDescriptionLength characters, is added only when the
			// appointment is not multi-day or lasts under one day.
			if ( !appointment.IsMultiDay || appointment.EndDateTime.Subtract( appointment.StartDateTime ) < new TimeSpan( 1, 0, 0, 0 ) )
			{
				stringBuilder.Append( "\r\n" );

				if ( appointment.Description.Length > MaxDescriptionLength )
					stringBuilder.Append( appointment.Description.Substring( 0, MaxDescriptionLength ) );
				else
					stringBuilder.Append( appointment.Description );
			}

			if ( appointment.SPS_ID != decimal.MinValue )
				stringBuilder.Append( "\r\n" );

			return stringBuilder.ToString();
		}

		#endregion // Activity Time And ToolTip Text

		#region HasTimeComponent

		internal static bool HasTimeComponent(string dateFormat)
		{
			bool hasSeconds;
			return HasTimeComponent(dateFormat, out hasSeconds);
		}

		/// <summary>
		/// A single character is read as a standard format specifier. Some are case-sensitive ("F",
		/// "G", "T" mean seconds; "f", "g", "t" in either case mean time). Longer strings are read
		/// as custom formats, where 's' means seconds and 'm' or 'h' means time.
		/// </summary>
		internal static bool HasTimeComponent(string dateFormat, out bool hasSeconds)
		{
			hasSeconds = false;

			if (string.IsNullOrEmpty(dateFormat))
				return false;

			if (dateFormat.Length == 1)
			{
				// The 's' format specifier should return true if the format only has seconds
				hasSeconds = string.Equals("F", dateFormat, StringComparison.InvariantCulture) ||
                             string.Equals("G", dateFormat, StringComparison.InvariantCulture) ||
                             string.Equals("T", dateFormat, StringComparison.InvariantCulture) ||
                             string.Equals("o", dateFormat, StringComparison.InvariantCultureIgnoreCase) ||
                             string.Equals("r", dateFormat, StringComparison.InvariantCultureIgnoreCase) ||
                             string.Equals("u", dateFormat, StringComparison.InvariantCultureIgnoreCase) ||
                             string.Equals("s", dateFormat, StringComparison.InvariantCultureIgnoreCase);

				if (hasSeconds)
					return true;

				return string.Equals("f", dateFormat, StringComparison.InvariantCultureIgnoreCase) ||
                       string.Equals("g", dateFormat, StringComparison.InvariantCultureIgnoreCase) ||
                       string.Equals("o", dateFormat, StringComparison.InvariantCultureIgnoreCase) ||
                       string.Equals("r", dateFormat, StringComparison.InvariantCultureIgnoreCase) ||
                       string.Equals("t", dateFormat, StringComparison.InvariantCultureIgnoreCase);
            }
			else
			{
				hasSeconds = dateFormat.Contains("s");

				if (hasSeconds)
					return true;

				return dateFormat.Contains("m") || dateFormat.Contains("h");
			}
		}

		#endregion // HasTimeComponent

        #region TouchMetricsEnabled
        internal virtual bool TouchMetricsEnabled
        {
            get
            {
                return Infragistics.Win.Touch.TouchProviderManager.AreTouchMetricsEnabled(this);
            }
        }
        #endregion//TouchMetricsEnabled

        #region AdjustForTouchMode

        internal int AdjustForTouchMode(int extent)
        {
            return AdjustForTouchMode(extent, 0);
        }

        internal int AdjustForTouchMode(int extent, int padding)
        {
            return AdjustForTouchMode(extent, true, padding);
        }

        /// <summary>
        /// Extents are grown only while touch metrics are enabled for this control.
        /// </summary>
        internal int AdjustForTouchMode(int extent, bool adjustByWidth = true, int padding = 0)
        {
            return Infragistics.Win.Touch.TouchUtilities.AdjustForTouchMode(this.TouchMetricsEnabled, extent, adjustByWidth, padding);
        }

        internal Size AdjustForTouchMode(Size size)
        {
            return Infragistics.Win.Touch.TouchUtilities.AdjustForTouchMode(this.TouchMetricsEnabled, size);

        }
        #endregion //AdjustForTouchMode

        #region OnTouchProviderRegistrationChanged

        [InfragisticsFeature(Version = "13.2", FeatureName = "Touch Support", SubFeatureName = "Touch Friendly Metrics")]
        protected override void OnTouchProviderRegistrationChanged(Infragistics.Win.Touch.ITouchProvider touchProvider, int touchProviderListVersion)
        {
            // An appointment dialog that is open is switched to the new touch state.
            bool useTouchMetrics = this.TouchMetricsEnabled;

            AppointmentDialog apptDialog = this.CalendarInfo.AppointmentDialog;

            if (this.CalendarInfo.IsAppointmentDialogVisible && apptDialog != null)
            {
                apptDialog.TouchEnabled = useTouchMetrics;
            }

            base.OnTouchProviderRegistrationChanged(touchProvider, touchProviderListVersion);
        }

        #endregion //OnTouchProviderRegistrationChanged

        #region OnTouchProviderStateChange

        [InfragisticsFeature(Version = "13.2", FeatureName = "Touch Support", SubFeatureName = "Touch Friendly Metrics")]
        protected override void OnTouchProviderStateChange(bool invalidate)
        {
            bool useTouchMetrics = this.TouchMetricsEnabled;

            AppointmentDialog apptDialog = this.CalendarInfo.AppointmentDialog;

            if (this.CalendarInfo.IsAppointmentDialogVisible && apptDialog != null)
            {
                apptDialog.TouchEnabled = useTouchMetrics;
            }

            base.OnTouchProviderStateChange(invalidate);
        }
        #endregion //OnTouchProviderStateChange

        #region GestureEnabled

        #region GesturesEnabled

        /// <summary>
        /// Indicates if gesture processing is enabled on the control when a touch service supporting gestures is installed.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This property indicates if gesture processing is enabled on the control when a touch service supporting gestures is installed.  The touch service must
        /// support the Pan, Zoom, and Rotate touch gestures. If the value is set to 'Default' the gesture support is determined by the static <see cref="UltraControlBase.GesturesEnabled"/> property.
        /// </p>
        /// </remarks>
        [LocalizedDescription("LD_UltraWinSchedule_P_GesturesEnabled")]
        [LocalizedCategory("LC_Touch")]
        [InfragisticsFeature(Version = "13.2", FeatureName = "Touch Support", SubFeatureName = "Panning")]
        public DefaultableBoolean GesturesEnabled
        {
            get { return this.gesturesEnabled; }
            set
            {
                if (value != this.gesturesEnabled)
                {
                    // Values not defined in the enum are rejected before they are stored.
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new InvalidEnumArgumentException("GesturesEnabled", (int)value, typeof(DefaultableBoolean));

                    this.gesturesEnabled = value;
                    this.NotifyPropChange(PropertyIds.GesturesEnabled);
                }
            }
        }

        /// <summary>
        /// Indicates if the <see cref="GesturesEnabled"/> has been set to a non-default value.
        /// </summary>
        /// <returns>True if GesturesEnabled requires serialization</returns>
        protected bool ShouldSerializeGesturesEnabled()
        {
            return this.gesturesEnabled != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets the <see cref="GesturesEnabled"/> property to its default state.
        /// </summary>
        public void ResetGesturesEnabled()
        {
            this.GesturesEnabled = DefaultableBoolean.Default;
        }

        #endregion //GesturesEnabled

        #region GesturesEnabledResolved
        /// <summary>
        /// Indicates if gesture processing is enabled
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool GesturesEnabledResolved
        {
            // Default uses the static UltraControlBase.GesturesEnabled setting.
            get { return this.gesturesEnabled == DefaultableBoolean.Default ? UltraControlBase.GesturesEnabled : this.gesturesEnabled == DefaultableBoolean.True; }
        }
        #endregion //GesturesEnabledResolved

        #region RaiseGestureEventInternal

        internal void RaiseGestureEventInternal(Infragistics.Win.Touch.GestureEventIds eventId, EventArgs eventArgs)
        {
            switch (eventId)
            {
                case Win.Touch.GestureEventIds.GestureQueryStatus:
                    this.OnGestureQueryStatus(eventArgs as Infragistics.Win.Touch.GestureQueryStatusEventArgs);
                    break;
                case Win.Touch.GestureEventIds.GestureStarting:
                    this.OnGestureStarting(eventArgs as Infragistics.Win.Touch.GestureStartingEventArgs);
                    break;
                case Win.Touch.GestureEventIds.GestureCompleted:
                    this.OnGestureCompleted(eventArgs as Infragistics.Win.Touch.GestureCompletedEventArgs);
                    break;
                case Win.Touch.GestureEventIds.PanGesture:
                    this.OnPanGesture(eventArgs as Infragistics.Win.Touch.PanGestureEventArgs);                    
                    break;
                case Win.Touch.GestureEventIds.ZoomGesture:
                    this.OnZoomGesture(eventArgs as Infragistics.Win.Touch.ZoomGestureEventArgs);
                    break;
                case Win.Touch.GestureEventIds.RotateGesture:
                    this.OnRotateGesture(eventArgs as Infragistics.Win.Touch.RotateGestureEventArgs);
                    break;
                case Win.Touch.GestureEventIds.PressAndTapGesture:
                    this.OnPressAndTapGesture(eventArgs as Infragistics.Win.Touch.PressAndTapGestureEventArgs);                    
                    break;
                case Win.Touch.GestureEventIds.TwoFingerTapGesture:
                    this.OnTwoFingerTapGesture(eventArgs as Infragistics.Win.Touch.TwoFingerTapGestureEventArgs);                    
                    break;
                case Win.Touch.GestureEventIds.PressAndHoldGesture:
                    this.OnPressAndHoldGesture(eventArgs as Infragistics.Win.Touch.PressAndHoldGestureEventArgs);
                    break;
                default:
                    Debug.Fail(string.Format("Unrecognized gesture: {0}", eventId));
                    break;                    
            }
        }
        #endregion //RaiseGestureEventInternal

        #endregion //GestureEnabled

        #endregion // Utility Methods
    }

	#endregion // UltraScheduleControlBase Class
}
