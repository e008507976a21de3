using System;
using System.Collections;
using System.Diagnostics;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinSchedule
{
    #region MonthViewMultiRoleInfoCollection
	/// <summary>
	/// Role list for the multi-month control. Only its own enum members are built here; the shared
	/// multi-month base roles come from MonthViewMultiBaseRoleInfoCollection and are merged in by
	/// the two overrides below.
	/// </summary>
	internal class MonthViewMultiRoleInfoCollection : WinScheduleRoleInfoCollectionBase
	{
		/// <summary>
		/// Builds one WinScheduleRoleInfo per member of MonthViewMultiApplicationStylingRole, in
		/// the order Enum.GetValues returns them, which is ascending by underlying value.
		/// </summary>
		protected override void Populate()
		{
			Array roles = Enum.GetValues(typeof(MonthViewMultiApplicationStylingRole));
			int length = roles.Length;

			// Clears first so that a repeated Populate call does not leave duplicate role entries.
			this.InnerList.Clear();
			for (int i = 0; i < length; i++)
			{
				MonthViewMultiApplicationStylingRole role = (MonthViewMultiApplicationStylingRole)roles.GetValue(i);

				string roleName = WinScheduleRoleInfo.ToName( role );

				// These can be modified based on the color models and states supported by the role
				//
				string colorModel = "Base";
				// Null states and no properties are the fallback for any enum member that has no
				// case in the switch below.
				RoleState[] supportedStates = null;
				SupportedRoleProperties supportedProps = SupportedRoleProperties.None;

				// Each new member of MonthViewMultiApplicationStylingRole needs a case here.
				// Without one it still gets added with the "Base" model and no states or
				// properties, and debug builds assert.
				switch(role)
				{
					case MonthViewMultiApplicationStylingRole.MonthViewMultiControlArea:
					{
						colorModel = "ControlArea";
						supportedStates = new RoleState[] {RoleState.Normal};
						supportedProps = SupportedRoleProperties.BackColor;

						break;
					}

					default:
					{
						Debug.Assert(false, "Unhandled WinScheduleApplicationStylingRole constant in MonthViewMultiRoleInfoCollection.Populate");
						break;
					}
				}

				// Roles are added even when they fall to the default branch, so the list always
				// has as many entries as the enum has members.
				this.InnerList.Add( new WinScheduleRoleInfo( role, roleName, colorModel, supportedStates, supportedProps ) );
			}		
		}

		// Overrides from base
		protected override string[] GetSpecificRoleNames()
		{
			// A new base collection is built on every call, so its roles are repopulated each time
			// rather than shared.
			MonthViewMultiBaseRoleInfoCollection baseRoles = new MonthViewMultiBaseRoleInfoCollection();
			string [] baseRoleNames = baseRoles.GetRoleNames();
			string [] roleNames = this.GetRoleNames();

			// Base names go first, then this control's own names. Code that depends on the order
			// of role names depends on this.
			ArrayList res = new ArrayList( roleNames.Length + baseRoleNames.Length );
			res.AddRange( baseRoleNames );
			res.AddRange( roleNames );

			return res.ToArray( typeof(string) ) as string[];
		}

		// Overrides from base
		protected override UIRoleDefinition[] GetSpecificRoleDefinitions()
		{
			// Same merge as the names above: base definitions come first and are followed by this
			// control's own definitions.
			MonthViewMultiBaseRoleInfoCollection baseRoles = new MonthViewMultiBaseRoleInfoCollection();
			UIRoleDefinition [] baseRoleDefs = baseRoles.GetRoleDefinitions();
			UIRoleDefinition [] roles = this.GetRoleDefinitions();

			ArrayList res = new ArrayList( roles.Length + baseRoleDefs.Length );
			res.AddRange( baseRoleDefs );
			res.AddRange( roles );

			return res.ToArray( typeof(UIRoleDefinition) ) as UIRoleDefinition[];
		}
	}
	#endregion //MonthViewMultiRoleInfoCollection

	#region CalendarComboRoleInfoCollection
	/// <summary>
	/// Has no Populate override of its own. Its own roles come from the base class, and the shared
	/// multi-month roles are merged in ahead of them.
	/// </summary>
	internal class CalendarComboRoleInfoCollection : WinScheduleRoleInfoCollectionBase
	{
		// The base class's Populate adds one role per member of this enum.
		protected override Type RoleEnumType
		{
			get { return typeof( CalendarComboApplicationStylingRole ); }
		}

		// Overrides from base
		protected override string[] GetSpecificRoleNames()
		{
			// The order of the two fetches differs from MonthViewMultiRoleInfoCollection, but the
			// result is the same: base names first, then this control's names.
			MonthViewMultiBaseRoleInfoCollection baseRoles = new MonthViewMultiBaseRoleInfoCollection();
			string [] roleNames = this.GetRoleNames();
			string [] baseRoleNames = baseRoles.GetRoleNames();

			ArrayList res = new ArrayList( roleNames.Length + baseRoleNames.Length );
			res.AddRange( baseRoleNames );
			res.AddRange( roleNames );

			return res.ToArray( typeof(string) ) as string[];
		}

		// Overrides from base
		protected override UIRoleDefinition[] GetSpecificRoleDefinitions()
		{
			// Base definitions come first and this control's own definitions follow, matching
			// GetSpecificRoleNames.
			MonthViewMultiBaseRoleInfoCollection baseRoles = new MonthViewMultiBaseRoleInfoCollection();
			UIRoleDefinition [] roles = this.GetRoleDefinitions();
			UIRoleDefinition [] baseRoleDefs = baseRoles.GetRoleDefinitions();

			ArrayList res = new ArrayList( roles.Length + baseRoleDefs.Length );
			res.AddRange( baseRoleDefs );
			res.AddRange( roles );

			return res.ToArray( typeof(UIRoleDefinition) ) as UIRoleDefinition[];
		}
	}
	#endregion //CalendarComboRoleInfoCollection

	#region UltraScheduleControlRoleBase
    /// <summary>
    /// The base class for AppStyling roles that apply to <see cref="UltraScheduleControlBase"/> descendants. <see cref="UltraControlRole"/> for more info.
    /// </summary>
	public abstract class UltraScheduleControlRoleBase : UltraControlRole
	{
		/// <summary>
		/// Each role instance fills this lazily on the first GetRoleNames call from the static
		/// Roles collection and reuses it afterwards.
		/// </summary>
		protected string[] cachedRoleNames = null;
		
		internal UltraScheduleControlRoleBase( UltraScheduleControlBase control, string componentRoleName )
			:base( control, componentRoleName )
		{
			// Set to zero here, and set again by each derived constructor.
			this.PropertiesCacheCount = 0;
		}

		/// <summary>
		/// Runs the base first so the style-changed event is raised before the control drops its
		/// cached roles.
		/// </summary>
		protected override void OnStyleChanged()
		{
			// call base to raise the event
			base.OnStyleChanged();

			// notify the control so it can clear the related roles that are cached on the control
			UltraScheduleControlBase scheduler = this.Component as UltraScheduleControlBase;

			// The result of the 'as' cast is not checked, so the component must be an
			// UltraScheduleControlBase.
			scheduler.OnApplicationStyleChanged();
		}

		/// <summary>
		/// Typed wrapper that casts the enum to the int id the base GetRole expects. The enum
		/// values must match the indexes of the role definitions.
		/// </summary>
		internal UIRole GetRole( ScheduleControlBaseApplicationStylingRole roleId )
		{
			return base.GetRole( (int)roleId );
		}
	}
	#endregion // UltraScheduleControlRoleBase

	#region UltraDayViewRole
    /// <summary>
    /// For use with AppStyling. Represents an AppStyling role that applies to the control.
    /// </summary>
	/// <seealso cref="UltraScheduleControlRoleBase"/>
	/// <seealso cref="UltraDayView.Style"/>
	/// <seealso cref="UltraDayView.UIRole"/>
	/// <seealso cref="UltraDayView.ApplyUIRole"/>
	public class UltraDayViewRole : UltraScheduleControlRoleBase
	{
		/// <summary>
		/// This name is also used as the component role name in
		/// UltraWinScheduleAssemblyStyleInfo.GetComponents.
		/// </summary>
		internal static readonly string roleName = "UltraDayView";
		private static DayViewRoleInfoCollection roles = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraDayViewRole"/>.
		/// </summary>
		public UltraDayViewRole( UltraDayView control )
			:base( control, UltraDayViewRole.roleName )
		{
			this.PropertiesCacheCount = 0;
		}

		/// <summary>
		/// Returns the control with which this role instance is associated
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The instance of the control will be disposed it is no longer being used in the underlying appearance storage or any UIRole instances so do not use the value of this property as a means to access the control.</p> 
		/// </remarks>
		public UltraDayView Control
		{
			get { return this.Component as UltraDayView; }
		}

		/// <summary>
		/// Created lazily and shared by every instance. There is no locking, so two threads that
		/// get here at the same time can each create a collection.
		/// </summary>
		internal static DayViewRoleInfoCollection Roles
		{
			get
			{
				if ( UltraDayViewRole.roles == null )
					UltraDayViewRole.roles = new DayViewRoleInfoCollection();

				return UltraDayViewRole.roles;
			}
		}

		// Overrides from base
		protected override string[] GetRoleNames()
		{
			// The cached names come from the shared static collection, so every instance returns
			// the same names.
			if ( null == this.cachedRoleNames )
				this.cachedRoleNames = UltraDayViewRole.Roles.RoleNames;

			return this.cachedRoleNames;
		}
		internal UIRole GetRole( DayViewApplicationStylingRole roleId )
		{
			return base.GetRole( (int)roleId );
		}
	}
	#endregion // UltraDayViewRole

	#region UltraMonthViewSingleRole
    /// <summary>
    /// For use with AppStyling. Represents an AppStyling role that applies to the control.
    /// </summary>
	/// <seealso cref="UltraScheduleControlRoleBase"/>
	/// <seealso cref="UltraMonthViewSingle.Style"/>
	/// <seealso cref="UltraMonthViewSingle.UIRole"/>
	/// <seealso cref="UltraMonthViewSingle.ApplyUIRole"/>
	public class UltraMonthViewSingleRole : UltraScheduleControlRoleBase
	{
		/// <summary>
		/// This name is also used as the component role name in
		/// UltraWinScheduleAssemblyStyleInfo.GetComponents.
		/// </summary>
		internal static readonly string roleName  = "UltraMonthViewSingle";
		private static MonthViewSingleRoleInfoCollection roles = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraMonthViewSingleRole"/>.
		/// </summary>
		public UltraMonthViewSingleRole( UltraMonthViewSingle control )
			:base( control, UltraMonthViewSingleRole.roleName )
		{
			this.PropertiesCacheCount = 0;
		}

		/// <summary>
		/// Returns the control with which this role instance is associated
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The instance of the control will be disposed it is no longer being used in the underlying appearance storage or any UIRole instances so do not use the value of this property as a means to access the control.</p> 
		/// </remarks>
		public UltraMonthViewSingle Control
		{
			get { return this.Component as UltraMonthViewSingle; }
		}

		/// <summary>
		/// Created lazily and shared by every instance, with no locking.
		/// </summary>
		internal static MonthViewSingleRoleInfoCollection Roles
		{
			get
			{
				if ( UltraMonthViewSingleRole.roles == null )
					UltraMonthViewSingleRole.roles = new MonthViewSingleRoleInfoCollection();

				return UltraMonthViewSingleRole.roles;
			}
		}

		// Overrides from base
		protected override string[] GetRoleNames()
		{
			if ( null == this.cachedRoleNames )
				this.cachedRoleNames = UltraMonthViewSingleRole.Roles.RoleNames;

			return this.cachedRoleNames;
		}
		internal UIRole GetRole( MonthViewSingleApplicationStylingRole roleId )
		{
			return base.GetRole( (int)roleId );
		}
	}
	#endregion // UltraMonthViewSingleRole

	#region UltraWeekViewRole
    /// <summary>
    /// For use with AppStyling. Represents an AppStyling role that applies to the control.
    /// </summary>
	/// <seealso cref="UltraScheduleControlRoleBase"/>
	/// <seealso cref="UltraWeekView.Style"/>
	/// <seealso cref="UltraWeekView.UIRole"/>
	/// <seealso cref="UltraWeekView.ApplyUIRole"/>
	public class UltraWeekViewRole : UltraScheduleControlRoleBase
	{
		/// <summary>
		/// This name is also used as the component role name in
		/// UltraWinScheduleAssemblyStyleInfo.GetComponents.
		/// </summary>
		internal static readonly string roleName = "UltraWeekView";
		private static WeekViewRoleInfoCollection roles = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraWeekViewRole"/>.
		/// </summary>
		public UltraWeekViewRole( UltraWeekView control )
			:base( control, UltraWeekViewRole.roleName )
		{
			this.PropertiesCacheCount = 0;
		}

		/// <summary>
		/// Returns the control with which this role instance is associated
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The instance of the control will be disposed it is no longer being used in the underlying appearance storage or any UIRole instances so do not use the value of this property as a means to access the control.</p> 
		/// </remarks>
		public UltraWeekView Control
		{
			get { return this.Component as UltraWeekView; }
		}

		/// <summary>
		/// Created lazily and shared by every instance, with no locking.
		/// </summary>
		internal static WeekViewRoleInfoCollection Roles
		{
			get
			{
				if ( UltraWeekViewRole.roles == null )
					UltraWeekViewRole.roles = new WeekViewRoleInfoCollection();

				return UltraWeekViewRole.roles;
			}
		}

		// Overrides from base
		protected override string[] GetRoleNames()
		{
			if ( null == this.cachedRoleNames )
				this.cachedRoleNames = UltraWeekViewRole.Roles.RoleNames;

			return this.cachedRoleNames;
		}		
		internal UIRole GetRole( WeekViewApplicationStylingRole roleId )
		{
			return base.GetRole( (int)roleId );
		}
	}
	#endregion // UltraWeekViewRole

	#region UltraMonthViewMulti
	/// <summary>
	/// Classes for UltraMonthViewMulti roles
	/// </summary>
	public abstract class UltraMonthViewMultiBaseRole : UltraScheduleControlRoleBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UltraMonthViewMultiBaseRole"/>.
		/// </summary>
		public UltraMonthViewMultiBaseRole( UltraMonthViewMultiBase control, string componentRoleName )
			: base( control, componentRoleName )
		{
			this.PropertiesCacheCount = 0;
		}

		/// <summary>
		/// Typed GetRole for the roles shared by the multi-month control and the calendar combo.
		/// Derived classes add overloads that take their own enums.
		/// </summary>
		internal UIRole GetRole( MonthViewMultiBaseApplicationStylingRole roleId )
		{
			return base.GetRole( (int)roleId );
		}
	}
	#endregion UltraMonthViewMulti

	#region UltraMonthViewMultiRole
    /// <summary>
    /// For use with AppStyling. Represents an AppStyling role that applies to the control.
    /// </summary>
	/// <seealso cref="UltraScheduleControlRoleBase"/>
	/// <seealso cref="UltraMonthViewMulti.Style"/>
	/// <seealso cref="UltraMonthViewMulti.UIRole"/>
	/// <seealso cref="UltraMonthViewMulti.ApplyUIRole"/>
	public class UltraMonthViewMultiRole : UltraMonthViewMultiBaseRole
	{
		/// <summary>
		/// This name is also used as the component role name in
		/// UltraWinScheduleAssemblyStyleInfo.GetComponents.
		/// </summary>
		internal static readonly string roleName = "UltraMonthViewMulti";
		private static MonthViewMultiRoleInfoCollection roles = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraMonthViewMultiRole"/>.
		/// </summary>
		public UltraMonthViewMultiRole( UltraMonthViewMulti control )
			: base( control, UltraMonthViewMultiRole.roleName )
		{
		}

		/// <summary>
		/// Returns the control with which this role instance is associated
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The instance of the control will be disposed it is no longer being used in the underlying appearance storage or any UIRole instances so do not use the value of this property as a means to access the control.</p> 
		/// </remarks>
		public UltraMonthViewMulti Control
		{
			get { return this.Component as UltraMonthViewMulti; }
		}

		/// <summary>
		/// Created lazily and shared by every instance. Its Populate builds only the
		/// multi-month-specific roles.
		/// </summary>
		internal static MonthViewMultiRoleInfoCollection Roles
		{
			get
			{
				if ( UltraMonthViewMultiRole.roles == null )
					UltraMonthViewMultiRole.roles = new MonthViewMultiRoleInfoCollection();

				return UltraMonthViewMultiRole.roles;
			}
		}

		// Overrides from base
		protected override string[] GetRoleNames()
		{
			if ( null == this.cachedRoleNames )
				this.cachedRoleNames = UltraMonthViewMultiRole.Roles.RoleNames;

			return this.cachedRoleNames;
		}

		internal UIRole GetRole( MonthViewMultiApplicationStylingRole roleId )
		{
			return base.GetRole( (int)roleId );
		}
	}
	#endregion UltraMonthViewMultiRole

	#region UltraCalendarComboRole
    /// <summary>
    /// For use with AppStyling. Represents an AppStyling role that applies to the control.
    /// </summary>
	/// <seealso cref="UltraScheduleControlRoleBase"/>
	/// <seealso cref="UltraCalendarCombo.Style"/>
	/// <seealso cref="UltraCalendarCombo.UIRole"/>
	/// <seealso cref="UltraCalendarCombo.ApplyUIRole"/>
	public class UltraCalendarComboRole : UltraMonthViewMultiBaseRole
	{
		/// <summary>
		/// This name is also used as the component role name in
		/// UltraWinScheduleAssemblyStyleInfo.GetComponents.
		/// </summary>
		internal static readonly string roleName = "UltraCalendarCombo";
		private static CalendarComboRoleInfoCollection roles = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraCalendarComboRole"/>.
		/// </summary>
		public UltraCalendarComboRole( UltraCalendarCombo control )
			: base( control, UltraCalendarComboRole.roleName )
		{
		}

		/// <summary>
		/// Returns the control with which this role instance is associated
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> The instance of the control will be disposed it is no longer being used in the underlying appearance storage or any UIRole instances so do not use the value of this property as a means to access the control.</p> 
		/// </remarks>
		public UltraCalendarCombo Control
		{
			get { return this.Component as UltraCalendarCombo; }
		}

		/// <summary>
		/// Created lazily and shared by every instance.
		/// </summary>
		internal static CalendarComboRoleInfoCollection Roles
		{
			get
			{
				if ( UltraCalendarComboRole.roles == null )
					UltraCalendarComboRole.roles = new CalendarComboRoleInfoCollection();

				return UltraCalendarComboRole.roles;
			}
		}

		// Overrides from base
		protected override string[] GetRoleNames()
		{
			if ( null == this.cachedRoleNames )
				this.cachedRoleNames = UltraCalendarComboRole.Roles.RoleNames;

			return this.cachedRoleNames;
		}

		internal UIRole GetRole( CalendarComboApplicationStylingRole roleId )
		{
			return base.GetRole( (int)roleId );
		}
	}
	#endregion UltraCalendarComboRole

	#region UltraWinScheduleAssemblyStyleInfo
	/// <summary>
	/// Provides the AppStyling role and component definitions of this assembly.
	/// </summary>
	public class UltraWinScheduleAssemblyStyleInfo : AssemblyStyleInfo
	{
		/// <summary>
		/// Returns a collection of all roles defined in this project.
		/// </summary>
		public override UIRoleDefinition[] GetRoles()
		{

			// Gathers every role from every schedule control into one flat list. The shared base
			// collections are added once here, ahead of the per-control ones.
			ArrayList roles = new ArrayList();

			roles.AddRange( ScheduleControlBaseRole.Roles );
			roles.AddRange( UltraDayViewRole.Roles );
			roles.AddRange( UltraWeekViewRole.Roles );
			roles.AddRange( UltraMonthViewSingleRole.Roles );
			roles.AddRange( MonthViewMultiBaseRoleInfoCollection.Roles );
			roles.AddRange( UltraMonthViewMultiRole.Roles );
			roles.AddRange( UltraCalendarComboRole.Roles );
			roles.AddRange( UltraTimelineViewRole.Roles ); // TFS 24000 (Timeline)

			UIRoleDefinition[] roleDefs = new UIRoleDefinition[roles.Count];

			for ( int i = 0; i < roles.Count; i++ )
			{
				// Every entry is expected to be a WinScheduleRoleInfo. Any other item makes the
				// cast yield null, and the next line then throws.
				WinScheduleRoleInfo roleInfo = roles[i] as WinScheduleRoleInfo;
				roleDefs[i] = roleInfo.UIRoleDefinition;
			}

			return roleDefs;
		}

		/// <summary>
		/// Returns a collection of all components defined in this project.
		/// </summary>
		public override ComponentRoleDefinition[] GetComponents()
		{
			// One component definition per control, keyed by the role name constant of its role
			// class. RelatedRoles lists the role names that component exposes.
			ComponentRoleDefinition dayViewDef = new ComponentRoleDefinition( UltraDayViewRole.roleName, typeof( UltraDayView) );

			dayViewDef.EditorType = ComponentRoleDefinition.AllEditors;
			dayViewDef.RelatedRoles = UltraDayViewRole.Roles.RoleNames;
			dayViewDef.UsesScrollbars = true;
			dayViewDef.UsesToolTips = true;
			dayViewDef.SupportedProperties = UltraScheduleControlBase.SupportedAppStylingProperties;

			ComponentRoleDefinition weekViewDef = new ComponentRoleDefinition( UltraWeekViewRole.roleName, typeof( UltraWeekView) );
			weekViewDef.EditorType = ComponentRoleDefinition.AllEditors;
			weekViewDef.RelatedRoles = UltraWeekViewRole.Roles.RoleNames;
			weekViewDef.UsesScrollbars = true;
			weekViewDef.UsesToolTips = true;
			weekViewDef.SupportedProperties = UltraScheduleControlBase.SupportedAppStylingProperties;

			ComponentRoleDefinition monthViewSingleDef = new ComponentRoleDefinition( UltraMonthViewSingleRole.roleName, typeof( UltraMonthViewSingle));
			monthViewSingleDef.EditorType = ComponentRoleDefinition.AllEditors;
			monthViewSingleDef.RelatedRoles = UltraMonthViewSingleRole.Roles.RoleNames;
			monthViewSingleDef.UsesScrollbars = true;
			monthViewSingleDef.UsesToolTips = true;
			monthViewSingleDef.SupportedProperties = UltraScheduleControlBase.SupportedAppStylingProperties;


			// The multi-month and combo definitions leave EditorType and UsesToolTips at their
			// default values, unlike the other views.
			ComponentRoleDefinition monthViewMultiDef = new ComponentRoleDefinition( UltraMonthViewMultiRole.roleName, typeof( UltraMonthViewMulti));
			monthViewMultiDef.RelatedRoles = UltraMonthViewMultiRole.Roles.RoleNames;
			monthViewMultiDef.UsesScrollbars = true;
			monthViewMultiDef.SupportedProperties = UltraScheduleControlBase.SupportedAppStylingProperties;


			ComponentRoleDefinition calendarComboDef = new ComponentRoleDefinition( UltraCalendarComboRole.roleName, typeof( UltraCalendarCombo));
			calendarComboDef.RelatedRoles = UltraCalendarComboRole.Roles.RoleNames;
			calendarComboDef.UsesScrollbars = true;
			calendarComboDef.SupportedProperties = UltraScheduleControlBase.SupportedAppStylingProperties;

            // TFS 24000
            ComponentRoleDefinition timelineViewDef = new ComponentRoleDefinition( UltraTimelineViewRole.roleName, typeof( UltraTimelineView ) );
            timelineViewDef.EditorType = ComponentRoleDefinition.AllEditors;
            timelineViewDef.RelatedRoles = UltraTimelineViewRole.Roles.RoleNames;
            timelineViewDef.UsesScrollbars = true;
            timelineViewDef.UsesToolTips = true;
            timelineViewDef.SupportedProperties = UltraScheduleControlBase.SupportedAppStylingProperties;

            // The order of this array is the order in which components are reported.
            return new ComponentRoleDefinition[] { dayViewDef, weekViewDef, monthViewSingleDef, monthViewMultiDef, calendarComboDef, timelineViewDef };
		}	
	}	
	#endregion // UltraWinScheduleAssemblyStyleInfo

    // TFS 24000
    #region UltraTimelineViewRole
    public class UltraTimelineViewRole : UltraScheduleControlRoleBase
    {
        /// <summary>
        /// This name is also used as the component role name in
        /// UltraWinScheduleAssemblyStyleInfo.GetComponents.
        /// </summary>
        internal static readonly string roleName = "UltraTimelineView";
        private static TimelineViewRoleInfoCollection roles = null;

        public UltraTimelineViewRole( UltraTimelineView control )
            : base( control, UltraTimelineViewRole.roleName )
        {
            this.PropertiesCacheCount = 0;
        }

        public UltraTimelineView Control
        {
            get { return this.Component as UltraTimelineView; }
        }

        /// <summary>
        /// Created lazily and shared by every instance. It uses the default constructor, so
        /// timelineOnly is false.
        /// </summary>
        internal static TimelineViewRoleInfoCollection Roles
        {
            get
            {
                if ( UltraTimelineViewRole.roles == null )
                    UltraTimelineViewRole.roles = new TimelineViewRoleInfoCollection();

                return UltraTimelineViewRole.roles;
            }
        }

        protected override string[] GetRoleNames()
        {
            if ( null == this.cachedRoleNames )
                this.cachedRoleNames = UltraTimelineViewRole.Roles.RoleNames;

            return this.cachedRoleNames;
        }

        internal UIRole GetRole( TimelineViewApplicationStylingRole roleId )
        {
            return base.GetRole( (int)roleId );
        }
    }
    #endregion // UltraTimelineViewRole 

    #region TimelineViewRoleInfoCollection
    internal partial class TimelineViewRoleInfoCollection : WinScheduleRoleInfoCollectionBase
    {
        /// <summary>
        /// Chains to the flag constructor with timelineOnly set to false.
        /// </summary>
        internal TimelineViewRoleInfoCollection()
            : this( false )
        {
        }

        private bool timelineOnly = false;
        /// <summary>
        /// The flag is passed on to PopulateCollection, which decides which roles are included.
        /// </summary>
        internal TimelineViewRoleInfoCollection( bool timelineOnly )
        {			
            this.timelineOnly = timelineOnly;
        }

        // Overrides from base
        protected override void Populate()
        {
            // The inner list is passed by ref so that PopulateCollection fills this collection's
            // own list in place.
            ArrayList list = this.InnerList;

            PopulateCollection( ref list, this.timelineOnly );
        }

        /// <summary>
        /// Returns only this collection's own names, with no base collection merged in, unlike the
        /// multi-month collections.
        /// </summary>
        protected override string[] GetSpecificRoleNames()
        {
            return this.GetRoleNames();
        }

        protected override UIRoleDefinition[] GetSpecificRoleDefinitions()
        {
            return this.GetRoleDefinitions();
        }
    }
    #endregion // TimelineViewRoleInfoCollection
}
