/*
 * Resolves the appearances for a timeline control's column headers, date navigation buttons, time
 * slots and control area, and also loads and recolors the navigation button bitmaps. Each public
 * Resolve method gathers shared inputs once: the component role, its resolution order, the UI
 * roles and the Office2007 color scheme. It then walks the AppearanceResolutionPhase values in
 * numeric order and runs a per-phase helper. In each phase, application style roles and
 * control-level appearances are merged into one AppearanceData through a shared requestedProps
 * mask, in the order set by UseStyleBefore, UseControlInfo and UseStyleAfter, and defaults are
 * merged last. Virtual default and merge hooks let derived managers change colors without touching
 * the phase walk.
 */
using System;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	#region TimelineControlAppearanceManagerBase Class
	/// <summary>
	/// Holds a timeline control plus a small cache of navigation bitmaps and their source streams,
	/// so call Dispose to free them when the manager is no longer used. The phase helpers assume
	/// that requestedProps marks the properties still unresolved and that a merge fills in only
	/// flagged properties, so whatever is merged first in a phase takes precedence over later
	/// merges.
	/// </summary>
	internal class TimelineControlAppearanceManagerBase
	{
		#region Private Vars

		/// <summary>
		/// Every resolve path reads roles, the primary interval, the view style, the calendar look
		/// and the control-level appearances from this control, so it must be non-null before any
		/// Resolve method or GetNavigationButtonImage is called.
		/// </summary>
		private ITimelineControl timelineControl = null;
		/// <summary>
		/// Three-slot cache indexed by the Navigation*Index constants and filled lazily on first
		/// request for each direction.
		/// </summary>
		private System.Drawing.Bitmap[] navigationButtonImages = null;
        /// <summary>
        /// Each stream backs the bitmap in the same slot and stays open for the bitmap's whole
        /// life, because GDI+ images made by Image.FromStream need their source stream to remain
        /// readable.
        /// </summary>
        private System.IO.Stream[] navigationButtonImageStreams = null;

		/// <summary>
		/// Used as the first segment of the manifest resource name, for example
		/// "UltraTimelineView.NavigationButtonLeft.bmp".
		/// </summary>
		internal static readonly string imageFolderName = "UltraTimelineView";

		#endregion //Private Vars

		#region Internal Consts
		
		/// <summary>
		/// These slot numbers must match the literal indexes chosen in GetNavigationButtonImage: 0
		/// for down, 1 for backward/left, 2 for forward/right.
		/// </summary>
		internal const int NavigationButtonDownIndex = 0;
        internal const int NavigationButtonLeftIndex = 1;
        internal const int NavigationButtonRightIndex = 2;

		#endregion //Internal Consts

		#region Constructor
		/// <summary>
		/// Keeps the reference only, and nothing is resolved or loaded here.
		/// </summary>
		internal TimelineControlAppearanceManagerBase(ITimelineControl timelineControl)
		{
			this.timelineControl = timelineControl;
		}

		#endregion //Constructor

		#region Properties

		#region TimelineControlProperties

		#region InheritableControlProperties

		/// <summary>
		/// Properties a header or button inherits from the whole control. In each Control phase,
		/// requestedProps is narrowed to these flags before the control role and the Main
		/// appearance are merged, so back colors and borders never come from the control.
		/// </summary>
		internal static AppearancePropFlags InheritableControlProperties
		{
			get
			{
				
				// Starts from None and ORs in flags one at a time, so the result is exactly the
				// six properties listed.
				AppearancePropFlags props = AppearancePropFlags.None;
				props |= AppearancePropFlags.ForeColor;
				props |= AppearancePropFlags.ForeColorDisabled;
				props |= AppearancePropFlags.ForegroundAlpha;
				
				props |= AppearancePropFlags.FontData;

				props |= AppearancePropFlags.ThemedElementAlpha;
				props |= AppearancePropFlags.Cursor;

				return props;
			}
		}

		#endregion //InheritableControlProperties
		
		#region ControlElementProperties

		/// <summary>
		/// Background and border properties: back colors, their disabled variants, the gradient
		/// style and the border color.
		/// </summary>
		internal static AppearancePropFlags ControlElementProperties
		{
			get
			{
				
				AppearancePropFlags props = AppearancePropFlags.None;
				props |= AppearancePropFlags.BackColor;
				props |= AppearancePropFlags.BackColor2;
				props |= AppearancePropFlags.BackGradientStyle;
				props |= AppearancePropFlags.BackColorDisabled;
				props |= AppearancePropFlags.BackColorDisabled2;
				props |= AppearancePropFlags.BorderColor;
				return props;
			}
		}

		#endregion //ControlElementProperties

		#region TextAndImagePositioningProperties

		/// <summary>
		/// Alignment and trimming flags for text and image placement, combined the same way as the
		/// other flag sets.
		/// </summary>
		internal static AppearancePropFlags TextAndImagePositioningProperties
		{
			get
			{
				
				AppearancePropFlags props = AppearancePropFlags.None;
				props |= AppearancePropFlags.TextHAlign;
				props |= AppearancePropFlags.TextVAlign;	
				props |= AppearancePropFlags.TextTrimming;
				props |= AppearancePropFlags.ImageHAlign;
				props |= AppearancePropFlags.ImageVAlign;
				return props;
			}
		}

		#endregion //TextAndImagePositioningProperties

		#endregion //TimelineControlProperties

		#endregion //Properties

		#region Methods

		/// <summary>
		/// Returns a cached bitmap for the direction and hands back, through colorMaps, the
		/// remapping the caller should apply when drawing. White becomes transparent, red becomes a
		/// faint shadow (black at alpha 16), and black becomes foreColor. The returned image itself
		/// is never recolored here.
		/// </summary>
		public System.Drawing.Image GetNavigationButtonImage(DateNavigationDirection navigationDirection, System.Drawing.Color foreColor, out System.Drawing.Imaging.ColorMap[] colorMaps)
		{
			// Assigned first so the out parameter is set on every return path.
			colorMaps = null;

			// Arrays are created lazily, and Dispose resets them to null, so a request after
			// Dispose rebuilds the cache.
			if (this.navigationButtonImages == null)
				this.navigationButtonImages = new System.Drawing.Bitmap[3];

			if (this.navigationButtonImageStreams == null)
				this.navigationButtonImageStreams = new System.IO.Stream[3];

			int index = -1;
			string resourceFileName = string.Empty;
			// Backward maps to slot 1 and the left image, Forward to slot 2 and the right image.
			// Every other direction, including values added to the enum later, falls to slot 0 and
			// the down image.
			switch(navigationDirection)
			{
				case DateNavigationDirection.Backward:
					index = 1;
					resourceFileName = "NavigationButtonLeft";
					break;
				case DateNavigationDirection.Forward:
					index = 2;
					resourceFileName = "NavigationButtonRight";
					break;
				default:
					index = 0;
					resourceFileName = "NavigationButtonDown";
					break;
			}

			if (index < 0)
				return null;

            if (this.navigationButtonImages[index] == null)
            {
                // For Backward this yields "UltraTimelineView.NavigationButtonLeft.bmp".
                string bitmapName = string.Format("{0}.{1}.bmp", imageFolderName, resourceFileName);

                System.Type assemblyType = typeof(UltraTimelineView);
                // The Type overload of GetManifestResourceStream prefixes the name with the
                // namespace of UltraTimelineView, so the bitmap must be embedded under that
                // namespace plus the folder name.
                this.navigationButtonImageStreams[index] = assemblyType.Module.Assembly.GetManifestResourceStream(assemblyType, bitmapName);
                // The stream is stored in a field instead of being closed, because the bitmap
                // keeps reading from it.
                this.navigationButtonImages[index] = System.Drawing.Image.FromStream(this.navigationButtonImageStreams[index]) as System.Drawing.Bitmap;
            }

            // A new map array is built on each call, so callers can keep or change it without
            // affecting later calls.
            System.Drawing.Imaging.ColorMap cMap0 = new System.Drawing.Imaging.ColorMap();
            cMap0.OldColor = System.Drawing.Color.White;
            cMap0.NewColor = System.Drawing.Color.Transparent;

            System.Drawing.Imaging.ColorMap cMap1 = new System.Drawing.Imaging.ColorMap();
            cMap1.OldColor = System.Drawing.Color.Red;
            cMap1.NewColor = System.Drawing.Color.FromArgb(16, System.Drawing.Color.Black); // This is the disabled shadow color

            System.Drawing.Imaging.ColorMap cMap2 = new System.Drawing.Imaging.ColorMap();
            cMap2.OldColor = System.Drawing.Color.Black;
            cMap2.NewColor = foreColor;

            // The order is white, red, black, and each entry remaps one exact source color.
            colorMaps = new System.Drawing.Imaging.ColorMap[] { cMap0, cMap1, cMap2 };

			return navigationButtonImages[index];
		}

		/// <summary>
		/// Frees the cached bitmaps first and then closes their streams, and leaves both arrays
		/// null so the cache can be rebuilt later. Each empty slot is skipped, so disposing a
		/// partly filled cache, or disposing twice, does nothing extra.
		/// </summary>
		public virtual void Dispose()
		{
			if (this.navigationButtonImages != null)
			{
				for (int i = 0; i < this.navigationButtonImages.Length; ++i)
				{
					if (this.navigationButtonImages[i] == null)
						continue;

					// Disposing each bitmap before closing its stream keeps it from holding a
					// closed stream.
					this.navigationButtonImages[i].Dispose();
                    this.navigationButtonImages[i] = null;
                }

                this.navigationButtonImages = null;
            }

            if (this.navigationButtonImageStreams != null)
            {
                for (int i = 0; i < this.navigationButtonImageStreams.Length; ++i)
                {
                    if (this.navigationButtonImageStreams[i] == null)
                        continue;

                    this.navigationButtonImageStreams[i].Close();
                    this.navigationButtonImageStreams[i] = null;
                }

				this.navigationButtonImages = null;
                this.navigationButtonImageStreams = null;
            }
		}

		#region RoleIdFromDateTimeInterval

		/// <summary>
		/// Picks the column-header styling role from the interval's kind and units. Minutes and
		/// Hours on a TimeInterval, and Days, Weeks, Months and Years on a DateInterval, get their
		/// own roles. A null interval, another subclass, or any other unit returns
		/// TimelineViewColumnHeaderBase.
		/// </summary>
		public static TimelineViewApplicationStylingRole RoleIdFromDateTimeInterval(DateTimeInterval interval)
		{
			// Both casts use as, so neither throws, and when the interval is null both are null
			// and the method falls through to the base role.
			TimeInterval ti = interval as TimeInterval;
			DateInterval di = interval as DateInterval;

			if (ti != null)
			{
				switch (ti.IntervalUnits)
				{
					case TimeIntervalUnits.Minutes:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderMinutes;
						
					case TimeIntervalUnits.Hours:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderHours;
				}
			}
			else if (di != null)
			{
				switch (di.IntervalUnits)
				{
					case DateIntervalUnits.Days:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderDays;
						
					case DateIntervalUnits.Weeks:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderWeeks;
						
					case DateIntervalUnits.Months:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderMonths;
						
					case DateIntervalUnits.Years:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderYears;
				}
			}

			return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderBase;
		}

		#endregion //RoleIdFromDateTimeInterval

		#region ResolveColumnHeaderAppearance
		
		/// <summary>
		/// Convenience overload for headers with no specific date, so the value-specific
		/// calendar-look merge is skipped.
		/// </summary>
		public void ResolveColumnHeaderAppearance(
			DateTimeInterval interval, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps, 
			Infragistics.Win.AppStyling.RoleState headerState,
			bool isMeasurement)
		{
			this.ResolveColumnHeaderAppearance(interval, null, ref appearance, ref requestedProps, headerState, isMeasurement);
		}

		/// <summary>
		/// Builds the header's appearance by running every resolution phase against the same
		/// appearance and mask. The roles are looked up once here and reused by all phases.
		/// </summary>
		public void ResolveColumnHeaderAppearance(
            DateTimeInterval interval,
			DateTime? dateTime,
            ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps,
            Infragistics.Win.AppStyling.RoleState headerState,
			bool isMeasurement)
		{
			UltraScheduleControlRoleBase componentRole = this.timelineControl.ComponentRole;
			ResolutionOrderInfo resolutionOrder = componentRole.GetResolutionOrderInfo();

            // The primary-interval role applies only when drawing and only to the header of the
            // control's current primary interval. Because it is merged before intervalRole in each
            // phase, it wins wherever both set a property.
            UIRole primaryIntervalRole = isMeasurement
                ? null
                : interval != null && interval == this.timelineControl.PrimaryInterval
					? this.timelineControl.GetRole( TimelineViewApplicationStylingRole.TimelineViewColumnHeaderPrimaryInterval ) 
					: null;

            // Measurement always uses the base header role, so the text size does not depend on
            // per-unit styling.
            UIRole intervalRole = isMeasurement
				? this.timelineControl.GetRole( TimelineViewApplicationStylingRole.TimelineViewColumnHeaderBase )
				: this.timelineControl.GetRole( RoleIdFromDateTimeInterval(interval) );

			// Enum.GetValues returns the values sorted by their numeric value, which sets the
			// order in which phases are applied.
			Array phases = Enum.GetValues(typeof( AppearanceResolutionPhase ));
			// Measurement forces bold, italic and underline on and clears their flags, so no later
			// merge can change them. Measuring with every font style set gives a size at least as
			// large as any styled header.
			if ( isMeasurement )
			{
                // Merge in a bold font for measurements
                appearance.FontData.Bold = DefaultableBoolean.True;
				requestedProps &= ~AppearancePropFlags.FontBold;

				appearance.FontData.Italic = DefaultableBoolean.True;
				requestedProps &= ~AppearancePropFlags.FontItalic;

				appearance.FontData.Underline = DefaultableBoolean.True;
				requestedProps &= ~AppearancePropFlags.FontUnderline;
			}
			foreach( object phaseAsObject in phases )
			{
				AppearanceResolutionPhase phase = (AppearanceResolutionPhase)phaseAsObject;
				this.ResolveColumnHeaderAppearanceByPhase(interval, dateTime, componentRole, resolutionOrder, primaryIntervalRole, intervalRole, ref appearance, ref requestedProps, phase, headerState, isMeasurement );
			}
		}

		/// <summary>
		/// Runs one phase for a header. Each phase that resolves anything does so in three steps,
		/// styles before, control data, then styles after, each gated by the resolution order. A
		/// phase-specific default is merged last for whatever is still requested.
		/// </summary>
		private void ResolveColumnHeaderAppearanceByPhase(
            DateTimeInterval interval,
			DateTime? dateTime,
			UltraScheduleControlRoleBase componentRole,
			ResolutionOrderInfo resolutionOrder,
			UIRole primaryIntervalRole, 
			UIRole intervalRole,
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps,
            AppearanceResolutionPhase phase, 
			Infragistics.Win.AppStyling.RoleState headerState,
			bool isMeasurement)
		{
			bool isPrimaryInterval = this.timelineControl.PrimaryInterval == interval;

			// Records whether FontSize was requested on entry, so it can be requested again after
			// the state phases (see the end of this method).
			bool specialMergeFlagsSaved = ((requestedProps & AppearancePropFlags.FontSize) == AppearancePropFlags.FontSize);

			bool useStyleBefore = resolutionOrder.UseStyleBefore;
            bool useControlInfo = resolutionOrder.UseControlInfo;
            bool useStyleAfter = resolutionOrder.UseStyleAfter;

			bool isHotTrack	= headerState.HasFlag( Infragistics.Win.AppStyling.RoleState.HotTracking );
			bool isActive	= headerState.HasFlag( Infragistics.Win.AppStyling.RoleState.Active );
			bool isSelected	= headerState.HasFlag( Infragistics.Win.AppStyling.RoleState.Selected );
			Infragistics.Win.AppStyling.RoleState resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;

            // The color scheme is non-null only for the Office2007 view style, and the default
            // helpers test both values before using scheme colors.
            bool isOffice2007 = this.timelineControl.ViewStyleResolved == ViewStyle.Office2007;
            UltraCalendarLook calendarLook = this.timelineControl.CalendarLook;
            Outlook2007ColorScheme colorScheme = !isOffice2007
                ? null
                : calendarLook.Outlook2007ColorSchemes.DefaultScheme;

			// store up defaults so we can check whether they are merged
            AppearanceData defaultAppearance = new AppearanceData();

			// Continue through phases until appearance is resolved
			switch(phase)
			{
                // Hot-tracking state styles apply only when the header is hot-tracked and is being
                // drawn, never during measurement, so measured sizes ignore hover styling.
                case AppearanceResolutionPhase.HotTracking:
					if (!isHotTrack || isMeasurement )
						break;
					resolveRoleState = Infragistics.Win.AppStyling.RoleState.HotTracking;


					if (useStyleBefore)
					{
						if (primaryIntervalRole != null)
							ApplicationStylingUtilities.ResolveAppearance(primaryIntervalRole, resolveRoleState, ref appearance,ref requestedProps);

						if (intervalRole != null)
							ApplicationStylingUtilities.ResolveAppearance(intervalRole, resolveRoleState, ref appearance, ref requestedProps);
					}

					if (useControlInfo)
					{
						// Control data for this phase is the interval's own hot-tracking header
						// appearance, and it is merged only when one has been created.
						if (interval != null && interval.HasHeaderHotTrackingAppearance)
							interval.HeaderHotTrackingAppearance.MergeData(ref appearance, ref requestedProps);
					}
					
					if (useStyleAfter)
					{
						if (primaryIntervalRole != null)
							ApplicationStylingUtilities.ResolveAppearance(primaryIntervalRole, resolveRoleState, ref appearance, ref requestedProps);

						if (intervalRole != null)
							ApplicationStylingUtilities.ResolveAppearance(intervalRole, resolveRoleState, ref appearance, ref requestedProps);
					}

					// A fresh AppearanceData is built each time so no default from an earlier
					// phase carries over.
					defaultAppearance = new AppearanceData();
					this.ResolveColumnHeaderDefaultAppearance(phase, isOffice2007, colorScheme, ref defaultAppearance);
					AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
					break;

				// Headers have no Active or Selected styling, so these phases leave the appearance
				// and mask as they are.
				case AppearanceResolutionPhase.Active:
					break;

				case AppearanceResolutionPhase.Selected:
					break;

				case AppearanceResolutionPhase.General:
					resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;
					if (useStyleBefore)
					{
						if (primaryIntervalRole != null)
							ApplicationStylingUtilities.ResolveAppearance(primaryIntervalRole, resolveRoleState, ref appearance,ref requestedProps);

						if (intervalRole != null)
							ApplicationStylingUtilities.ResolveAppearance(intervalRole, resolveRoleState, ref appearance, ref requestedProps);
					}

					if (useControlInfo)
					{
						if (interval != null && interval.HasHeaderAppearance)
							interval.HeaderAppearance.MergeData(ref appearance, ref requestedProps);

						//this handles the first phase of resolution which is to
						//use just the control appearance properties
						this.timelineControl.MergeAppearance(TimelineAppearance.DateTimeIntervalColumnHeader, ref appearance, ref requestedProps);

						// A value-specific merge needs an actual date and is never done during
						// measurement. The callee recomputes this from the interval length anyway.
						bool isValueSpecific = isMeasurement == false && dateTime != null;
						MergeCalendarLookAppearances_ColumnHeader(componentRole, calendarLook, interval, dateTime, isValueSpecific, ref appearance, ref requestedProps);
                    }
					
					if (useStyleAfter)
					{
						if (primaryIntervalRole != null)
							ApplicationStylingUtilities.ResolveAppearance(primaryIntervalRole, resolveRoleState, ref appearance, ref requestedProps);

						if (intervalRole != null)
							ApplicationStylingUtilities.ResolveAppearance(intervalRole, resolveRoleState, ref appearance, ref requestedProps);
					}

					defaultAppearance = new AppearanceData();
					this.ResolveColumnHeaderDefaultAppearance(phase, isOffice2007, colorScheme, ref defaultAppearance);
					AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
					break;

				case AppearanceResolutionPhase.Control:
                    // Only the inheritable flags that are still requested are resolved from the
                    // control role and the Main appearance. The other flags are set aside and ORed
                    // back afterward, so the Final defaults can still fill them in.
                    AppearancePropFlags inheritableControlProps = InheritableControlProperties;
					inheritableControlProps &= requestedProps;
					requestedProps &= ~inheritableControlProps;

					// Headers take inherited values from the control-area styling role, unlike
					// navigation buttons, which use ControlRole.
					UIRole uiRole = this.timelineControl.GetRole( TimelineViewApplicationStylingRole.TimelineViewControlArea );
					resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;
					if (useStyleBefore)
						ApplicationStylingUtilities.ResolveAppearance(uiRole, resolveRoleState, ref appearance, ref inheritableControlProps);

					if (useControlInfo)
						this.timelineControl.MergeAppearance(TimelineAppearance.Main, ref appearance, ref inheritableControlProps);

					if (useStyleAfter)
						ApplicationStylingUtilities.ResolveAppearance(uiRole, resolveRoleState, ref appearance, ref inheritableControlProps);

					requestedProps |= inheritableControlProps;
					break;

				// Final supplies the last defaults, such as colors, for anything no style or
				// setting provided.
				case AppearanceResolutionPhase.Final:
					defaultAppearance = new AppearanceData();
					this.ResolveColumnHeaderDefaultAppearance(phase, isOffice2007, colorScheme, ref defaultAppearance);
					AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
					break;
			}
			// After HotTracking, Active and Selected, any font size merged so far is reset to 0
			// and FontSize is flagged again when it was requested on entry. The size is then
			// resolved only by the General, Control and Final phases. Example: a hot-track style
			// with a 12pt size is dropped, and the General phase decides the size.
			if ( specialMergeFlagsSaved && 
				 phase != AppearanceResolutionPhase.General && 
				 phase != AppearanceResolutionPhase.Control &&
				 phase != AppearanceResolutionPhase.Final)
			{
				appearance.FontData.SizeInPoints = 0f;
				requestedProps |= AppearancePropFlags.FontSize;
			}
		}

		/// <summary>
		/// Supplies per-phase fallbacks for headers. Derived managers can override it to change
		/// defaults without touching the phase logic. Phases not listed leave the appearance empty.
		/// </summary>
		protected virtual void ResolveColumnHeaderDefaultAppearance(
			AppearanceResolutionPhase phase,
			bool isOffice2007,
			Outlook2007ColorScheme colorScheme,
			ref AppearanceData defaultAppearance)
		{
			switch (phase)
			{
                // Hover colors come only from an Office2007 scheme, and other styles get no
                // hot-track default.
                case AppearanceResolutionPhase.HotTracking:
					if (isOffice2007 && colorScheme != null)
					{
						defaultAppearance.BackColor = colorScheme.HotTrackingHeaderBackColor;
						defaultAppearance.BackColor2 = colorScheme.HotTrackingHeaderBackColor2;
					}
					
					break;
                // Text is centered in the header and the image sits at the left. These are merged
                // in General, so they win over Final, which sets no alignment.
                case AppearanceResolutionPhase.General:
					defaultAppearance.TextHAlign	= HAlign.Center;
					defaultAppearance.TextVAlign	= VAlign.Middle;
					defaultAppearance.ImageHAlign	= HAlign.Left;
					defaultAppearance.ImageVAlign	= VAlign.Middle;

					break;

                // the default appearance values should now be set in the 
                // final phase so that they wont override custom settings
                // that could be set as a result of a control the user has set
                // or because of an implied setting in the merging code
                case AppearanceResolutionPhase.Final:
					// Office2007 uses the scheme's header colors with a glass gradient and a
					// transparent themed-element alpha, so the scheme look replaces theme drawing.
					if (isOffice2007 && colorScheme != null)
					{
						defaultAppearance.BackColor = colorScheme.HeaderBackColor;
						defaultAppearance.BackColor2 = colorScheme.HeaderBackColor2;
						defaultAppearance.BackGradientStyle = GradientStyle.GlassTop50;
						defaultAppearance.ForeColor = colorScheme.ControlForeColor;
						defaultAppearance.BorderColor = colorScheme.ControlBorderColor;
						defaultAppearance.BorderColor2 = System.Drawing.Color.Transparent;
						defaultAppearance.ThemedElementAlpha = Alpha.Transparent;
					}
					else
					{
                        // Outside Office2007, headers fall back to the system control colors.
                        defaultAppearance.BackColor = System.Drawing.SystemColors.Control;
						defaultAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
					}


                    break;
			}
		}

		/// <summary>
		/// Hook for interval label appearances. It sets nothing here, so the appearance and mask
		/// come back unchanged unless a derived class overrides it.
		/// </summary>
		public virtual void ResolveDateTimeIntervalLabelAppearance(DateTimeInterval interval, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// do nothing. derived classes can override to set these appearances  
		}
#endregion	// ResolveColumnHeaderAppearance

		#region ResolveNavigationButtonAppearance

		/// <summary>
		/// Resolves a date navigation button's appearance by running every phase in order against
		/// one appearance and mask, using the single navigation-button role.
		/// </summary>
		public void ResolveNavigationButtonAppearance(
			DateTimeInterval interval, 
			DateTime? dateTime, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps, 
			Infragistics.Win.AppStyling.RoleState buttonState,
			bool enabled)
		{
			// Get needed info
			UltraScheduleControlRoleBase componentRole = this.timelineControl.ComponentRole;
			ResolutionOrderInfo resolutionOrder = componentRole.GetResolutionOrderInfo();
			UIRole role = this.timelineControl.GetRole( TimelineViewApplicationStylingRole.TimelineViewColumnHeaderDateNavigationButton );

			// Loop through phases until appearance is resolved
			Array phases = Enum.GetValues(typeof( AppearanceResolutionPhase ));
			foreach( object phaseAsObject in phases )
			{
				AppearanceResolutionPhase phase = (AppearanceResolutionPhase)phaseAsObject;
				this.ResolveNavigationButtonAppearanceByPhase(interval, dateTime, componentRole, resolutionOrder, role, ref appearance, ref requestedProps, phase, buttonState, enabled);
			}
		}

		/// <summary>
		/// One phase for a navigation button. Its Pressed and HotTracking states are skipped while
		/// the button is disabled, and it takes inherited values from the control role, not the
		/// control-area role.
		/// </summary>
		private void ResolveNavigationButtonAppearanceByPhase(
			DateTimeInterval interval,
			DateTime? dateTime,
			Infragistics.Win.AppStyling.ComponentRole componentRole, 
			ResolutionOrderInfo resolutionOrder, 
			UIRole role, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps,
			AppearanceResolutionPhase phase, 
			Infragistics.Win.AppStyling.RoleState buttonState,
			bool enabled)
		{
			bool useStyleBefore = resolutionOrder.UseStyleBefore;
			bool useControlInfo = resolutionOrder.UseControlInfo;
			bool useStyleAfter = resolutionOrder.UseStyleAfter;

			bool isPressed = buttonState.HasFlag( Infragistics.Win.AppStyling.RoleState.Pressed );
			bool isHotTrack	= buttonState.HasFlag( Infragistics.Win.AppStyling.RoleState.HotTracking );
			Infragistics.Win.AppStyling.RoleState resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;

            bool isOffice2007 = this.timelineControl.ViewStyleResolved == ViewStyle.Office2007;
            UltraCalendarLook calendarLook = this.timelineControl.CalendarLook;
            Outlook2007ColorScheme colorScheme = !isOffice2007
                ? null
                : calendarLook.Outlook2007ColorSchemes.DefaultScheme;

			// store up defaults so we can check whether they are merged
            AppearanceData defaultAppearance = new AppearanceData();

            // Continue through phases until appearance is resolved
			switch(phase)
			{
				// A pressed look applies only when the button is both pressed and enabled.
				case AppearanceResolutionPhase.Pressed:
					if (!isPressed || !enabled)
						return;

					resolveRoleState = Infragistics.Win.AppStyling.RoleState.Pressed;

					// The style is resolved once if either style position is enabled. No control
					// data is merged in this phase, so its place before or after has no effect.
					if (useStyleBefore || useStyleAfter)
					{
						if (role != null)
							ApplicationStylingUtilities.ResolveAppearance(role, resolveRoleState, ref appearance, ref requestedProps);
					}
				
					break;

				// Hover styling needs an enabled, hot-tracked button, and its default comes from
				// the hot-tracking branch of the default helper.
				case AppearanceResolutionPhase.HotTracking:
					if (!isHotTrack || !enabled)
						return;
					resolveRoleState = Infragistics.Win.AppStyling.RoleState.HotTracking;

					if (useStyleBefore || useStyleAfter)
					{
						if (role != null)
							ApplicationStylingUtilities.ResolveAppearance(role, resolveRoleState, ref appearance, ref requestedProps);
					}

                    defaultAppearance = new AppearanceData();
					this.ResolveNavigationButtonDefaultAppearance(phase, isOffice2007, enabled, colorScheme, ref defaultAppearance);
					AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
					break;

				case AppearanceResolutionPhase.General:
					resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;
					if (useStyleBefore)
					{
						if (role != null)
							ApplicationStylingUtilities.ResolveAppearance(role, resolveRoleState, ref appearance, ref requestedProps);
					}

					if (useControlInfo)
					{
						// The interval's own navigation-button appearance is the only
						// control-level data for buttons.
						if (interval != null && interval.HasDateNavigationButtonAppearance)
						{
							interval.DateNavigationButtonAppearance.MergeData(ref appearance, ref requestedProps);
						}
					}
					
					if (useStyleAfter)
					{
						if (role != null)
							ApplicationStylingUtilities.ResolveAppearance(role, resolveRoleState, ref appearance, ref requestedProps);
					}
				
                    defaultAppearance = new AppearanceData();
					this.ResolveNavigationButtonDefaultAppearance(phase, isOffice2007, enabled, colorScheme, ref defaultAppearance);
					AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
					break;

				case AppearanceResolutionPhase.Control:
					// The same narrowing as in the header Control phase: only inheritable
					// properties come from the control, and the rest stay requested for Final.
					AppearancePropFlags inheritableControlProps = InheritableControlProperties;
					inheritableControlProps &= requestedProps;
					requestedProps &= ~inheritableControlProps;

					UIRole controlUIRole = this.timelineControl.ControlRole;
					resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;

					if (useStyleBefore)
						ApplicationStylingUtilities.ResolveAppearance(controlUIRole, resolveRoleState, ref appearance, ref inheritableControlProps);

					if (useControlInfo)
						this.timelineControl.MergeAppearance(TimelineAppearance.Main, ref appearance, ref inheritableControlProps);

					if (useStyleAfter)
						ApplicationStylingUtilities.ResolveAppearance(controlUIRole, resolveRoleState, ref appearance, ref inheritableControlProps);

					requestedProps |= inheritableControlProps;
					break;

				case AppearanceResolutionPhase.Final:
                    defaultAppearance = new AppearanceData();
					this.ResolveNavigationButtonDefaultAppearance(phase, isOffice2007, enabled, colorScheme, ref defaultAppearance);
					AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
					break;
			}
		}

		/// <summary>
		/// Per-phase fallbacks for navigation buttons, overridable by derived managers.
		/// </summary>
		protected virtual void ResolveNavigationButtonDefaultAppearance(
			AppearanceResolutionPhase phase,
			bool isOffice2007,
			bool enabled,
			Outlook2007ColorScheme colorScheme,
			ref AppearanceData defaultAppearance)
		{
			switch (phase)
			{
				case AppearanceResolutionPhase.HotTracking:
					if (isOffice2007 && colorScheme != null)
					{
						// On Office2007 hover, the arrow color reuses the day view's more-items
						// indicator hot-track color, with a white border.
						defaultAppearance.ForeColor = Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement.defaultBackColorHotTracking;
						defaultAppearance.BorderColor = System.Drawing.Color.White;
					}
					break;

				case AppearanceResolutionPhase.General:
					// General centers the arrow image, and this value takes precedence over the
					// matching Final default.
					defaultAppearance.ImageHAlign	= HAlign.Center;
					defaultAppearance.ImageVAlign	= VAlign.Middle;
					break;

				case AppearanceResolutionPhase.Final:
					if (isOffice2007 && colorScheme != null)
					{
						defaultAppearance.ForeColor = colorScheme.MonthHeaderScrollButtonForeColor;
						// The border follows the resolved arrow color while the button is enabled
						// and turns ControlDark when it is disabled.
						defaultAppearance.BorderColor = enabled ? defaultAppearance.ForeColor : System.Drawing.SystemColors.ControlDark;
						defaultAppearance.ThemedElementAlpha = Alpha.Transparent;
					}
					else
					{
						defaultAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
						defaultAppearance.BorderColor = System.Drawing.Color.Transparent;
					}

                    // Button backgrounds are always transparent, so the header drawn behind them
                    // shows through.
                    defaultAppearance.BackColor = System.Drawing.Color.Transparent;
                    defaultAppearance.BackColor2 = System.Drawing.Color.Transparent;
					defaultAppearance.ImageHAlign = HAlign.Center;
					defaultAppearance.ImageVAlign = VAlign.Middle;
					defaultAppearance.ThemedElementAlpha = Alpha.Transparent;
					// Disabled arrows use GrayText in every view style.
					defaultAppearance.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
					break;
			}
		}

		#endregion // ResolveNavigationButtonAppearance

		#region ResolveTimeSlotAppearance

		/// <summary>
		/// Resolves a time slot's appearance for the control's primary interval, using only the
		/// Selected, General, Control and Final phases. The slot's context (working hour, work day,
		/// week and so on) comes from the primary interval.
		/// </summary>
		public void ResolveTimeSlotAppearance(
			Owner owner,
			UIRole timeSlotRole,
			DateTime startDateTime, 
			DateTime endDateTime, 
            ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps,
			Infragistics.Win.AppStyling.RoleState state)
		{
			// If the start and end are not on the same day, then resolve the appearance
			// for the part that appears on the first day and the appearance for the part
			// that appears on the second day.
			if (startDateTime.Date != endDateTime.Date)
			{
				// A range crossing midnight is resolved as two same-day parts before the full
				// range. Example: 22:00 to 02:00 next day resolves 22:00 to the start day's latest
				// time, then 00:00 to 02:00. Because all parts share the same appearance and mask,
				// properties set by the first part take precedence.
				this.ResolveTimeSlotAppearance(owner, timeSlotRole, startDateTime, UltraCalendarInfo.ForceLatestTimeOfDay(startDateTime), ref appearance, ref requestedProps, state);
				this.ResolveTimeSlotAppearance(owner, timeSlotRole, endDateTime.Date, endDateTime, ref appearance, ref requestedProps, state);
			}

			// Get needed info
			DateTimeInterval interval = this.timelineControl.PrimaryInterval;
			UltraScheduleControlRoleBase componentRole = this.timelineControl.ComponentRole;
			ResolutionOrderInfo resolutionOrder = componentRole.GetResolutionOrderInfo();
			TimeSlotAppearanceResolutionContext context = interval.GetTimeSlotAppearanceResolutionContext(owner, startDateTime, endDateTime);

			// Only 1-day day columns dated today count as the current day (see IsCurrentDay), and
			// Final then layers the today styling on top.
			bool isCurrentDay = IsCurrentDay(context, interval, startDateTime);

			// Loop through phases until appearance is resolved
			Array phases = Enum.GetValues(typeof( AppearanceResolutionPhase ));
			
			foreach( object phaseAsObject in phases )
			{
				AppearanceResolutionPhase phase = (AppearanceResolutionPhase)phaseAsObject;

				// Phases not listed here, for example hot tracking, are skipped with continue, so
				// the by-phase helper never sees them.
				switch( phase )
				{
					case AppearanceResolutionPhase.Selected:
					case AppearanceResolutionPhase.General:
					case AppearanceResolutionPhase.Control:
					case AppearanceResolutionPhase.Final:
						// Resolve these properties later
						break;

					default:
						continue;
				}

				this.ResolveTimeSlotAppearanceByPhase(owner, startDateTime, endDateTime, isCurrentDay, componentRole, resolutionOrder, timeSlotRole, ref appearance, ref requestedProps, phase, context, state );
			}
		}

		/// <summary>
		/// One phase for a time slot. State styles come from timeSlotRole, while control data comes
		/// from the owner, the control's slot appearances and the calendar look, through
		/// internalCurrentDayResolveControlAppearance.
		/// </summary>
		private void ResolveTimeSlotAppearanceByPhase(
			Owner owner,
			DateTime startDateTime,
			DateTime endDateTime,
			bool isCurrentDay,
			UltraScheduleControlRoleBase componentRole, 
			ResolutionOrderInfo resolutionOrder, 
			UIRole timeSlotRole, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps,
			AppearanceResolutionPhase phase, 
			TimeSlotAppearanceResolutionContext context,
			Infragistics.Win.AppStyling.RoleState state)
		{
			bool useStyleBefore = resolutionOrder.UseStyleBefore;
			bool useControlInfo = resolutionOrder.UseControlInfo;
			bool useStyleAfter = resolutionOrder.UseStyleAfter;

			bool isWorkingHour = context == TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour;
			bool isNonworkingHour = context == TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour;

			bool isSelected = state.HasFlag( Infragistics.Win.AppStyling.RoleState.Selected );
			Infragistics.Win.AppStyling.RoleState resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;

			bool isWorkDay = context == TimeSlotAppearanceResolutionContext.WorkDay;
			bool isNonWorkDay = context == TimeSlotAppearanceResolutionContext.NonWorkDay;

			ViewStyle viewStyle = this.timelineControl.ViewStyleResolved;
			bool isOffice2007 = viewStyle == ViewStyle.Office2007;
            UltraCalendarLook calendarLook = this.timelineControl.CalendarLook;
            // On Office2007, a slot belonging to an owner uses that owner's resolved color scheme,
            // so different owners can have different slot colors. Without an owner, the
            // collection's default scheme is used.
            Outlook2007ColorScheme colorScheme = !isOffice2007
                ? null
                : owner != null
				? owner.GetResolvedOutlook2007ColorScheme(calendarLook.Outlook2007ColorSchemes)
                : calendarLook.Outlook2007ColorSchemes.DefaultScheme;

			// Store up defaults so we can check whether they are merged
            AppearanceData defaultAppearance = new AppearanceData();

			// Continue through phases until appearance is resolved
			switch(phase)
			{
				// Selected styling applies only to selected slots, and the default back color is
				// the scheme's selected color or the system Highlight.
				case AppearanceResolutionPhase.Selected:
					if (!isSelected)
						return;

					resolveRoleState = Infragistics.Win.AppStyling.RoleState.Selected;

					if (useStyleBefore)
					{
						if (timeSlotRole != null)
							ApplicationStylingUtilities.ResolveAppearance(timeSlotRole, resolveRoleState, ref appearance, ref requestedProps);
					}

					// MergeSelectedDateTimeRangeAppearance is a no-op here, so only derived
					// managers add selected-range settings.
					if (useControlInfo)
						this.MergeSelectedDateTimeRangeAppearance(ref appearance, ref requestedProps);

					if (useStyleAfter)
					{
						if (timeSlotRole != null)
							ApplicationStylingUtilities.ResolveAppearance(timeSlotRole, resolveRoleState, ref appearance, ref requestedProps);
					}

                    System.Drawing.Color selectedColor = colorScheme != null
                        ? colorScheme.SelectedTimeSlotBackColor
                        : System.Drawing.SystemColors.Highlight;

					defaultAppearance = new AppearanceData();
					defaultAppearance.BackColor = selectedColor;
					AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
					break;

				case AppearanceResolutionPhase.General:
					resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;

					if (useStyleBefore)
					{
						if (timeSlotRole != null)
							ApplicationStylingUtilities.ResolveAppearance(timeSlotRole, resolveRoleState, ref appearance, ref requestedProps);
					}

					// Owner and control settings for the slot's context are merged between the two
					// style passes.
					if (useControlInfo)
					{
						internalCurrentDayResolveControlAppearance(
							context,
							owner,
							startDateTime,
							endDateTime,
							ref appearance,
							ref requestedProps,
							timeSlotRole,
                            componentRole);
					}
				
					if (useStyleAfter)
					{
						if (timeSlotRole != null)
							ApplicationStylingUtilities.ResolveAppearance(timeSlotRole, resolveRoleState, ref appearance, ref requestedProps);
					}
					break;

				// Time slots inherit nothing from the control, so this phase does nothing.
				case AppearanceResolutionPhase.Control:
					break;

				case AppearanceResolutionPhase.Final:
					if (isCurrentDay)
					{
						// The today role is resolved into a temporary appearance with its own copy
						// of the mask, so it cannot clear flags that the control-data merge below
						// still needs.
						UIRole currentDayRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleToday);

						AppearanceData currentDayAppTemp = new AppearanceData();
						AppearancePropFlags currentDayFlags = requestedProps;
						if (useStyleBefore)
						{
							if (currentDayRole != null)
								ApplicationStylingUtilities.ResolveAppearance(currentDayRole, resolveRoleState, ref currentDayAppTemp, ref currentDayFlags);
						}

						if (useControlInfo)
						{
							// Control data for today is merged straight into the result, while
							// currentDayRole is passed along for the calendar-look merge.
							internalCurrentDayResolveControlAppearance(
								context,
								owner,
								startDateTime,
								endDateTime,
								ref appearance,
								ref requestedProps,
								currentDayRole,
								componentRole);
						}
				
						if (useStyleAfter)
						{
							if (currentDayRole != null)
								ApplicationStylingUtilities.ResolveAppearance(currentDayRole, resolveRoleState, ref currentDayAppTemp, ref currentDayFlags);
						}

						// The today styles are merged only into properties that are still
						// requested, after the control data, so they fill gaps without overriding
						// values already set.
						AppearanceData.Merge(ref appearance, ref currentDayAppTemp, ref requestedProps);
					}

                    bool isDay = context == TimeSlotAppearanceResolutionContext.WorkDay ||
                        context == TimeSlotAppearanceResolutionContext.NonWorkDay;

					// Whole-day slots count as on the hour. For a timed slot, only a start at
					// minute 0 does. Example: a 10:00 slot is on the hour, and a 10:30 slot is
					// not, so it gets the minute border color.
					bool isEvenHour = isDay || startDateTime.Minute == 0;

					defaultAppearance = new AppearanceData();
					this.ResolveTimeSlotDefaultAppearance(phase, context, viewStyle, colorScheme, isDay, isEvenHour, isWorkingHour, isWorkDay, ref defaultAppearance);
					AppearanceData.Merge(ref appearance, ref defaultAppearance, ref requestedProps);
                    break;
            }
		}

		/// <summary>
		/// Merges the owner- and control-level settings for a slot's context into the result. Hour
		/// slots use the owner's time-of-day resolution and the control's working or non-working
		/// slot appearance, with no calendar look. Day slots use the owner's per-day resolution and
		/// the same control appearances, followed by the calendar look. Every other context goes
		/// straight to the calendar look.
		/// </summary>
		private void internalCurrentDayResolveControlAppearance(
			TimeSlotAppearanceResolutionContext context,
			Owner owner,
			DateTime startDateTime,
			DateTime endDateTime,
            ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps,
			UIRole uiRole,
			UltraScheduleControlRoleBase componentRole)
		{
			bool mergeCalendarLook = true;
			bool isWorkingHour = context == TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour;
			bool isNonworkingHour = context == TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour;
			bool isWorkDay = context == TimeSlotAppearanceResolutionContext.WorkDay;
			bool isNonWorkDay = context == TimeSlotAppearanceResolutionContext.NonWorkDay;

			// If this is a specific time or a specific day, just used the owner's appearance 
			// resolution routine to see if any appearance should be used. Date ranges for things
			// like time and days are not handled because those are used in the more generic, IE:
			// New Year hours. This has to be done for each phase or it gets overridden.
			switch (context)
			{
				case TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour:
				case TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour:
					mergeCalendarLook = false;
					if (owner != null)
						owner.ResolveTimeSlotAppearance(startDateTime.TimeOfDay, endDateTime.TimeOfDay, startDateTime, null, isWorkingHour, ref appearance, ref requestedProps);

					if (isWorkingHour)
						this.timelineControl.MergeAppearance( TimelineAppearance.TimeSlotWorkingHour, ref appearance, ref requestedProps );
					else if (isNonworkingHour)
						this.timelineControl.MergeAppearance( TimelineAppearance.TimeSlotNonWorkingHour, ref appearance, ref requestedProps );
					break;

				case TimeSlotAppearanceResolutionContext.WorkDay:
				case TimeSlotAppearanceResolutionContext.NonWorkDay:
					if (owner != null)
						owner.ResolveTimeSlotAppearance(TimeSpan.Zero, TimeSpan.Zero, startDateTime, null, isWorkDay, ref appearance, ref requestedProps, false);

					// Work days reuse the working-hour slot appearance, and non-work days reuse
					// the non-working one.
					if (isWorkDay)
						this.timelineControl.MergeAppearance( TimelineAppearance.TimeSlotWorkingHour, ref appearance, ref requestedProps );
					else if (isNonWorkDay)
						this.timelineControl.MergeAppearance( TimelineAppearance.TimeSlotNonWorkingHour, ref appearance, ref requestedProps );
					break;
			}

			if (mergeCalendarLook)
			{
				MergeCalendarLookAppearances_TimeSlot(
					componentRole, 
					this.timelineControl.CalendarLook, 
					startDateTime, 
					uiRole, 
					context, 
					ref appearance, 
					ref requestedProps);
			}
		}

		/// <summary>
		/// Fallback colors for time slots, set only in the Final phase. Working and non-working
		/// contexts get alternating background colors, and the hour or minute border colors depend
		/// on isEvenHour. Every other context gets a plain window look.
		/// </summary>
		protected virtual void ResolveTimeSlotDefaultAppearance(
			AppearanceResolutionPhase phase,
			TimeSlotAppearanceResolutionContext context,
			ViewStyle viewStyle,
			Outlook2007ColorScheme colorScheme,
			bool isDay,
			bool isEvenHour,
			bool isWorkingHour,
			bool isWorkDay,
			ref AppearanceData defaultAppearance)
		{
			switch( phase )
			{
				case AppearanceResolutionPhase.Final:
					switch (context)
					{
							// Alternating colors per hour section 
						case TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour:
						case TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour:
						case TimeSlotAppearanceResolutionContext.WorkDay:
						case TimeSlotAppearanceResolutionContext.NonWorkDay:
							System.Drawing.Color workingHourColor = colorScheme != null
								? colorScheme.WorkingHourTimeSlotBackColor
								: UltraDayView.GetDefaultTimeSlotBackColor(viewStyle, true);

							System.Drawing.Color nonWorkingHourColor = colorScheme != null
								? colorScheme.NonWorkingHourTimeSlotBackColor
								: UltraDayView.GetDefaultTimeSlotBackColor(viewStyle, false);

							// With a scheme, on-the-hour slots use the shared hour border and
							// other slots use the minute border for their kind. Without a scheme,
							// the day view's default border color is used whatever the minute is.
							System.Drawing.Color bgColorWH = colorScheme != null && isEvenHour
								? colorScheme.TimeSlotHourBorderColor
								: colorScheme != null &&  !isEvenHour
								? colorScheme.WorkingHourTimeSlotMinuteBorderColor
								: UltraDayView.GetDefaultTimeSlotBorderColor(viewStyle, true);

							System.Drawing.Color bgColorNWH = colorScheme != null && isEvenHour
								? colorScheme.TimeSlotHourBorderColor
								: colorScheme != null && !isEvenHour
								? colorScheme.NonWorkingHourTimeSlotMinuteBorderColor
								: UltraDayView.GetDefaultTimeSlotBorderColor(viewStyle, false);

							// Work days count as working hours here, so a whole working day is
							// colored like a working-hour slot.
							bool isUsingWH = context == TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour ||
								context == TimeSlotAppearanceResolutionContext.WorkDay;
							defaultAppearance.BackColor = isUsingWH ? workingHourColor : nonWorkingHourColor;
							defaultAppearance.BorderColor = isUsingWH ? bgColorWH : bgColorNWH;
							break;

						default:
							// Week, month, year and any other context get a white background with
							// the owner border on Office2007, or the system window colors
							// otherwise.
							defaultAppearance.BackColor = colorScheme != null
								? System.Drawing.Color.White
								: System.Drawing.SystemColors.Window;

							defaultAppearance.BorderColor = colorScheme != null
								? colorScheme.OwnerBorderColor
								: System.Drawing.SystemColors.WindowText;
							break;
					}
					break;
			}
		}

		#endregion //ResolveTimeSlotAppearance

		#region ResolveControlAppearanceHelper

		/// <summary>
		/// Resolves the control area's appearance using the control's own component role.
		/// </summary>
		public void ResolveControlAppearanceHelper(
			ref AppearanceData appData, 
			ref AppearancePropFlags requestedProps)
		{
			UltraScheduleControlRoleBase componentRole = this.timelineControl.ComponentRole;
			this.ResolveControlAppearanceHelper(ref appData, ref requestedProps, componentRole);
		}

		/// <summary>
		/// Resolves the control area through ControlRole and the Main appearance, then merges the
		/// control defaults. A null componentRole falls back to a SplitControlFirst resolution
		/// order, so this also works before a role exists.
		/// </summary>
		public void ResolveControlAppearanceHelper(
			ref AppearanceData appData,
			ref AppearancePropFlags requestedProps,
			UltraScheduleControlRoleBase componentRole)
		{
			UltraCalendarLook calendarLook = this.timelineControl.CalendarLook;
			UIRole uiRole = this.timelineControl.ControlRole;
            Infragistics.Win.AppStyling.RoleState resolveRoleState = Infragistics.Win.AppStyling.RoleState.Normal;
            
            ResolutionOrderInfo resolutionOrder
				= componentRole != null 
				? componentRole.GetResolutionOrderInfo()
				: new ResolutionOrderInfo( ResolutionOrder.SplitControlFirst );
				
			// Resolve appearance from role, if applicable based on resolution order
			if (uiRole != null && resolutionOrder.UseStyleBefore)
                ApplicationStylingUtilities.ResolveAppearance(uiRole, resolveRoleState, ref appData, ref requestedProps);

			if (resolutionOrder.UseControlInfo)
				this.timelineControl.MergeAppearance(TimelineAppearance.Main, ref appData, ref requestedProps);

			if (uiRole != null && resolutionOrder.UseStyleAfter)
                ApplicationStylingUtilities.ResolveAppearance(uiRole, resolveRoleState, ref appData, ref requestedProps);

            // Set last minute defaults
            AppearanceData defaultAppearance = new AppearanceData();

            bool isOffice2007 = this.timelineControl.ViewStyleResolved == ViewStyle.Office2007;

            // The collection is looked up only for Office2007, and the default scheme is taken
            // from it. Other styles pass a null scheme, so the system colors are used.
            Outlook2007ColorSchemeCollection isofficecolorScheme = isOffice2007
                ? calendarLook.Outlook2007ColorSchemes
                : null;

            Outlook2007ColorScheme colorScheme = isOffice2007
                ? isofficecolorScheme.DefaultScheme
                : null;

            ResolveControlDefaultAppearance(isOffice2007, colorScheme, ref defaultAppearance);

            AppearanceData.Merge(ref appData, ref defaultAppearance, ref requestedProps);


		}

        /// <summary>
        /// Fallback control colors, overridable by derived managers. In high contrast mode, the
        /// system Window and ControlDark colors replace any scheme color.
        /// </summary>
        protected virtual void ResolveControlDefaultAppearance(
            bool isOffice2007,
            Outlook2007ColorScheme colorScheme,
            ref AppearanceData defaultAppearance)
        {
            System.Drawing.Color backColor = colorScheme != null
                ? colorScheme.ControlBackColor
                : System.Drawing.SystemColors.Control;

            System.Drawing.Color borderColor = colorScheme != null
                ? colorScheme.ControlBorderColor
                : System.Drawing.SystemColors.ControlDark;

            defaultAppearance.BackColor = Utilities.IsHighContrast ? System.Drawing.SystemColors.Window : backColor;
            defaultAppearance.BorderColor = Utilities.IsHighContrast ? System.Drawing.SystemColors.ControlDark : borderColor;
        }

		#endregion //ResolveControlAppearanceHelper

		/// <summary>
		/// Merges the calendar look's day, week or month header appearances into a column header.
		/// Only date intervals get this merge, and time intervals and year units are left alone. A
		/// single-unit interval with a date uses the look's value-specific resolution. Any longer
		/// interval, or a call without a date, merges only the look's generic header appearance,
		/// when one exists.
		/// </summary>
		private void MergeCalendarLookAppearances_ColumnHeader(
            UltraScheduleControlRoleBase componentRole,
            UltraCalendarLook calendarLook,
            DateTimeInterval dateTimeInterval,
			DateTime? dateTime,
            bool isSpecific,
            ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps)
		{
            if (calendarLook == null || dateTimeInterval == null)
                return;

            TimeInterval timeInterval = dateTimeInterval as TimeInterval;
            if (timeInterval != null)
                return;

            DateInterval dateInterval = dateTimeInterval as DateInterval;
            if (dateInterval == null)
                return;

            int intervalValue = dateTimeInterval.Interval;
			// The caller's isSpecific is replaced. Example: a 1-day interval with a date is
			// value-specific, while a 2-day interval, or no date, uses the generic header
			// appearance.
			isSpecific = (intervalValue == 1 && dateTime != null);

            // The active, selected and alternate-month states are false when there is no date, and
            // they are only read on the value-specific paths, which always have a date.
            bool isActive = dateTime != null ? this.timelineControl.CalendarInfo.IsDateActive(dateTime.Value) : false;
            bool isSelected = dateTime != null ? this.timelineControl.CalendarInfo.SelectedDateRanges.Exists(dateTime.Value) : false;
            bool isAlternateMonth = dateTime != null ? MonthViewMulti.VisibleMonth.IsMonthAlternate(dateTime.Value.Month) : false;

			DateIntervalUnits units = dateInterval.IntervalUnits;
			switch (units)
			{
				case DateIntervalUnits.Days:		
					if (isSpecific)
                        calendarLook.ResolveDayHeaderAppearance(componentRole, dateTime.Value, ref appearance, ref requestedProps, isSelected, isActive, isAlternateMonth, this.timelineControl.CalendarInfo, false);
						else
                        if (calendarLook.HasDayHeaderAppearance)
                            calendarLook.DayHeaderAppearance.MergeData(ref appearance, ref requestedProps);

                    break;
				case DateIntervalUnits.Weeks:		
					if (isSpecific)
					{
						int overflowDays = 0;
						// The week number comes from the calendar info, and overflowDays is passed
						// along so the look can handle a week that spans a year boundary.
						int weekNumber = this.timelineControl.CalendarInfo.GetWeekNumberForDate(dateTime.Value, out overflowDays);
                        calendarLook.ResolveWeekHeaderAppearance(componentRole, weekNumber, overflowDays, ref appearance, ref requestedProps, false);
					}
                    else
                    if (calendarLook.HasWeekHeaderAppearance)
                        calendarLook.WeekHeaderAppearance.MergeData(ref appearance, ref requestedProps);
					break;
				case DateIntervalUnits.Months:		
					if (isSpecific)
                        calendarLook.ResolveMonthHeaderAppearance(componentRole, (YearMonthEnum)dateTime.Value.Month, dateTime.Value.Year, ref appearance, ref requestedProps, isAlternateMonth, false);
                    else
                    if (calendarLook.HasMonthHeaderAppearance)
                        calendarLook.MonthHeaderAppearance.MergeData(ref appearance, ref requestedProps);
					break;
				// Year headers take nothing from the calendar look.
				case DateIntervalUnits.Years:		
					break;
			}
        }

        /// <summary>
        /// Merges the calendar look's day, week, month or year appearances into a time slot, picked
        /// by the slot's context. Nothing is merged unless the primary interval is a DateInterval.
        /// A 1-unit interval uses the look's per-date resolution, and longer intervals use only the
        /// generic appearance.
        /// </summary>
        private void MergeCalendarLookAppearances_TimeSlot(
            UltraScheduleControlRoleBase componentRole,
            UltraCalendarLook calendarLook,
            DateTime date,
            UIRole uiRole,
            TimeSlotAppearanceResolutionContext context,
            ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps)
		{
            DateInterval dateInterval = this.timelineControl.PrimaryInterval as DateInterval;
            if (dateInterval == null)
                return;

            UltraCalendarInfo calendarInfo = this.timelineControl.CalendarInfo;
            bool isActive = calendarInfo.IsDateActive(date);
            bool isAlternateMonth = MonthViewMulti.VisibleMonth.IsMonthAlternate(date.Month);
            int intervalValue = dateInterval.Interval;
            // Example: a 1-day interval resolves each day's own look, and a 7-day interval uses
            // the single DayAppearance for every column.
            bool isSpecific = (intervalValue == 1);
				
			switch (context)
			{
				// Times
				case TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour:
				// Hour slots take nothing from the calendar look, since their appearance comes
				// from the owner and the control.
				case TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour:
					break;

				// Days
				case TimeSlotAppearanceResolutionContext.WorkDay:
				case TimeSlotAppearanceResolutionContext.NonWorkDay:
                    if (isSpecific)
                    {
                        // The false arguments mean not selected and not today, while the active
                        // and alternate-month states come from the calendar info.
                        calendarLook.ResolveDayAppearance(componentRole, date, ref appearance, ref requestedProps, false, isActive, false, isAlternateMonth, calendarInfo, false);
                    }
                    else
                    if (calendarLook.HasDayAppearance)
                        calendarLook.DayAppearance.MergeData(ref appearance, ref requestedProps);
                    break;

				// Weeks
				case TimeSlotAppearanceResolutionContext.Week:
					if (isSpecific)
					{
						int overflowDays = 0;
                        int weekNumber = calendarInfo.GetWeekNumberForDate(date, out overflowDays);
						calendarLook.ResolveWeekAppearance(componentRole, weekNumber, overflowDays, ref appearance, ref requestedProps, false);
					}
					else
                    if (calendarLook.HasWeekAppearance)
                        calendarLook.WeekAppearance.MergeData(ref appearance, ref requestedProps);
					break;

				// Months
				case TimeSlotAppearanceResolutionContext.Month:
					if (isSpecific)
                        calendarLook.ResolveMonthAppearance(componentRole, (YearMonthEnum)date.Month, date.Year, ref appearance, ref requestedProps, isAlternateMonth, false);
                    else
                    if (calendarLook.HasMonthAppearance)
                        calendarLook.MonthAppearance.MergeData(ref appearance, ref requestedProps);
					break;

				// Years
				case TimeSlotAppearanceResolutionContext.Year:
                    // Year slots merge only the day appearance of that year's look, and only for
                    // single-unit intervals where a look exists for that year.
                    if (isSpecific)
                    {
                        int year = date.Year;
                        YearLook yearLook = calendarLook.HasYearLook(year) ? calendarLook.GetYearLook(year) : null;
                        if (yearLook != null && yearLook.HasDayAppearance)
                            yearLook.DayAppearance.MergeData(ref appearance, ref requestedProps);
                    }
                    break;
			}
		}

		/// <summary>
		/// Hook for the control-data step of the Selected phase. It sets nothing here, so selected
		/// slots keep only style and default colors unless a derived class overrides it.
		/// </summary>
		internal virtual void MergeSelectedDateTimeRangeAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// do nothing. derived classes can override to set these appearances
		}
		#region IsCurrentDay

		/// <summary>
		/// True only for a whole-day slot (WorkDay or NonWorkDay) in a 1-day DateInterval whose
		/// date is today's local date. Example: a 2-day interval, or an hour slot today, returns
		/// false.
		/// </summary>
		internal static bool IsCurrentDay( TimeSlotAppearanceResolutionContext context, DateTimeInterval interval, DateTime startDateTime )
		{
			DateInterval dateInterval = interval as DateInterval;
			return dateInterval != null &&
				   dateInterval.Interval == 1 &&
				   dateInterval.IntervalUnits == DateIntervalUnits.Days &&
				   startDateTime.Date == DateTime.Today &&
					(context == TimeSlotAppearanceResolutionContext.WorkDay || context == TimeSlotAppearanceResolutionContext.NonWorkDay);
		}

		#endregion // IsCurrentDay

		#region GetUIRole

		/// <summary>
		/// Maps a slot context to its styling role. Working and non-working hours use timeline
		/// roles, while days, weeks and months use the component's schedule roles, and a current
		/// day uses the today role in place of the working or non-working day role. Any other
		/// context, such as Year, returns null, which the resolve methods treat as having no role.
		/// </summary>
		internal static Infragistics.Win.AppStyling.UIRole GetUIRole(ITimelineControl timeline, TimeSlotAppearanceResolutionContext context, bool isCurrentDay)
		{
			UltraScheduleControlRoleBase componentRole = timeline.ComponentRole;

			ResolutionOrderInfo resolutionOrder = componentRole.GetResolutionOrderInfo();
			TimelineViewApplicationStylingRole? timelineRoleId = null;
			ScheduleControlBaseApplicationStylingRole? controlRoleId = null;

			switch (context)
			{
				case TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour:
					timelineRoleId = TimelineViewApplicationStylingRole.TimelineViewTimeSlotWorkingHour;
					break;

				case TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour:
					timelineRoleId = TimelineViewApplicationStylingRole.TimelineViewTimeSlotNonWorkingHour;
					break;

				case TimeSlotAppearanceResolutionContext.WorkDay:
				case TimeSlotAppearanceResolutionContext.NonWorkDay:
					bool isWorkDay = context == TimeSlotAppearanceResolutionContext.WorkDay;
					controlRoleId = isCurrentDay ? ScheduleControlBaseApplicationStylingRole.ScheduleToday : isWorkDay ? ScheduleControlBaseApplicationStylingRole.ScheduleWorkingDay : ScheduleControlBaseApplicationStylingRole.ScheduleNonWorkingDay;
					break;

				case TimeSlotAppearanceResolutionContext.Week:
					controlRoleId = ScheduleControlBaseApplicationStylingRole.ScheduleWeek;
					break;

				case TimeSlotAppearanceResolutionContext.Month:
					controlRoleId = ScheduleControlBaseApplicationStylingRole.ScheduleMonth;
					break;
			}

			// A timeline role id takes priority. The switch sets at most one of the two ids, so
			// only one lookup ever runs.
			return timelineRoleId != null
				? timeline.GetRole(timelineRoleId.Value)
				: controlRoleId != null
				? componentRole.GetRole(controlRoleId.Value)
				: null;
		}

		#endregion // GetUIRole

		#endregion //Methods
	}
	#endregion //TimelineControlAppearanceManagerBase Class
}
