using System;
using System.Collections;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// One application styling role of a schedule control: the enum member it stands for, its name, color
	/// model, the states and properties it supports, and the role definition made of them.
	/// </summary>
	internal class WinScheduleRoleInfo
	{
		private readonly Enum role;
		private readonly string name;
		private readonly string colorModel;
		private readonly RoleState[] supportedStates;
		private readonly SupportedRoleProperties supportedProperties;
		private UIRoleDefinition definition;

		internal WinScheduleRoleInfo( Enum role, string name, string colorModel, RoleState[] supportedStates, SupportedRoleProperties supportedProperties )
		{
			this.role = role;
			this.name = name;
			this.colorModel = colorModel;
			this.supportedStates = supportedStates ?? new RoleState[] { RoleState.Normal };
			this.supportedProperties = supportedProperties;
		}

		/// <summary>
		/// A role's name is the name of its enum member.
		/// </summary>
		internal static string ToName( Enum role )
		{
			return role.ToString( );
		}

		internal Enum Role { get { return this.role; } }

		internal string Name { get { return this.name; } }

		internal string ColorModel { get { return this.colorModel; } }

		internal RoleState[] SupportedStates { get { return this.supportedStates; } }

		internal SupportedRoleProperties SupportedProperties { get { return this.supportedProperties; } }

		/// <summary>
		/// The definition the style library reads, made once.
		/// </summary>
		internal UIRoleDefinition UIRoleDefinition
		{
			get
			{
				if ( this.definition == null )
					this.definition = new UIRoleDefinition( this.name, this.colorModel, this.supportedStates, this.supportedProperties );

				return this.definition;
			}
		}

		/// <summary>
		/// The color model, states and properties of a role that no collection describes case by case, taken
		/// from the kind of element its name tells: buttons and arrows press and hot track, headers and control
		/// areas take back and fore colors, activities and days can be selected.
		/// </summary>
		internal static WinScheduleRoleInfo CreateDefault( Enum role )
		{
			string name = ToName( role );

			if ( name.IndexOf( "Button", StringComparison.Ordinal ) >= 0 || name.IndexOf( "Arrow", StringComparison.Ordinal ) >= 0 || name.IndexOf( "ScrollButton", StringComparison.Ordinal ) >= 0 )
				return new WinScheduleRoleInfo( role, name, "Button",
					new RoleState[] { RoleState.Normal, RoleState.HotTracked, RoleState.Pressed },
					SupportedRoleProperties.All );

			if ( name.IndexOf( "ControlArea", StringComparison.Ordinal ) >= 0 )
				return new WinScheduleRoleInfo( role, name, "ControlArea", new RoleState[] { RoleState.Normal }, SupportedRoleProperties.BackColor );

			if ( name.IndexOf( "Header", StringComparison.Ordinal ) >= 0 || name.IndexOf( "Label", StringComparison.Ordinal ) >= 0 || name.IndexOf( "Descriptor", StringComparison.Ordinal ) >= 0 )
				return new WinScheduleRoleInfo( role, name, "Header", new RoleState[] { RoleState.Normal, RoleState.Active }, SupportedRoleProperties.All );

			return new WinScheduleRoleInfo( role, name, "Base", new RoleState[] { RoleState.Normal, RoleState.Selected }, SupportedRoleProperties.All );
		}
	}

	/// <summary>
	/// The roles of one schedule control (or of a group of them), filled on first use by Populate. RoleNames and
	/// the definitions a control reports are GetSpecificRoleNames/GetSpecificRoleDefinitions, which a collection
	/// overrides to put the roles it shares with others ahead of its own.
	/// </summary>
	internal abstract class WinScheduleRoleInfoCollectionBase : ICollection
	{
		private readonly ArrayList list = new ArrayList( );
		private bool populated;
		private string[] roleNames;

		/// <summary>
		/// The roles of this collection; the first use fills them.
		/// </summary>
		protected ArrayList InnerList
		{
			get
			{
				if ( !this.populated )
				{
					this.populated = true;
					this.Populate( );
				}

				return this.list;
			}
		}

		/// <summary>
		/// The enum whose members are this collection's roles, for the default Populate.
		/// </summary>
		protected virtual Type RoleEnumType
		{
			get { return null; }
		}

		/// <summary>
		/// Adds one role per member of RoleEnumType, each with the defaults its name suggests.
		/// </summary>
		protected virtual void Populate( )
		{
			this.list.Clear( );

			Type enumType = this.RoleEnumType;

			if ( enumType == null )
				return;

			foreach ( Enum role in Enum.GetValues( enumType ) )
				this.list.Add( WinScheduleRoleInfo.CreateDefault( role ) );
		}

		/// <summary>
		/// The names of the roles that the control of this collection reports, made once.
		/// </summary>
		internal string[] RoleNames
		{
			get
			{
				if ( this.roleNames == null )
					this.roleNames = this.GetSpecificRoleNames( );

				return this.roleNames;
			}
		}

		/// <summary>
		/// The names of this collection's own roles, in order.
		/// </summary>
		internal string[] GetRoleNames( )
		{
			ArrayList roles = this.InnerList;
			string[] names = new string[roles.Count];

			for ( int i = 0; i < names.Length; i++ )
				names[i] = ( (WinScheduleRoleInfo)roles[i] ).Name;

			return names;
		}

		/// <summary>
		/// The definitions of this collection's own roles, in order.
		/// </summary>
		internal UIRoleDefinition[] GetRoleDefinitions( )
		{
			ArrayList roles = this.InnerList;
			UIRoleDefinition[] definitions = new UIRoleDefinition[roles.Count];

			for ( int i = 0; i < definitions.Length; i++ )
				definitions[i] = ( (WinScheduleRoleInfo)roles[i] ).UIRoleDefinition;

			return definitions;
		}

		/// <summary>
		/// The role names the control reports; by default its own.
		/// </summary>
		protected virtual string[] GetSpecificRoleNames( )
		{
			return this.GetRoleNames( );
		}

		/// <summary>
		/// The role definitions the control reports; by default its own.
		/// </summary>
		protected virtual UIRoleDefinition[] GetSpecificRoleDefinitions( )
		{
			return this.GetRoleDefinitions( );
		}

		/// <summary>
		/// The definitions the control reports, as GetSpecificRoleDefinitions gives them.
		/// </summary>
		internal UIRoleDefinition[] SpecificRoleDefinitions
		{
			get { return this.GetSpecificRoleDefinitions( ); }
		}

		#region ICollection

		public int Count { get { return this.InnerList.Count; } }

		public bool IsSynchronized { get { return false; } }

		public object SyncRoot { get { return this.list; } }

		public void CopyTo( Array array, int index )
		{
			this.InnerList.CopyTo( array, index );
		}

		public IEnumerator GetEnumerator( )
		{
			return this.InnerList.GetEnumerator( );
		}

		#endregion ICollection
	}

	/// <summary>
	/// The roles every schedule control shares (days, activities, headers of the schedule).
	/// </summary>
	internal class ScheduleControlBaseRoleInfoCollection : WinScheduleRoleInfoCollectionBase
	{
		protected override Type RoleEnumType
		{
			get { return typeof( ScheduleControlBaseApplicationStylingRole ); }
		}
	}

	/// <summary>
	/// Holds the shared roles of the schedule controls.
	/// </summary>
	internal static class ScheduleControlBaseRole
	{
		private static ScheduleControlBaseRoleInfoCollection roles;

		internal static ScheduleControlBaseRoleInfoCollection Roles
		{
			get
			{
				if ( roles == null )
					roles = new ScheduleControlBaseRoleInfoCollection( );

				return roles;
			}
		}
	}

	/// <summary>
	/// Puts the shared schedule roles ahead of a control's own, the order the controls report them in.
	/// </summary>
	internal abstract class WinScheduleControlRoleInfoCollection : WinScheduleRoleInfoCollectionBase
	{
		protected override string[] GetSpecificRoleNames( )
		{
			ArrayList names = new ArrayList( ScheduleControlBaseRole.Roles.GetRoleNames( ) );
			names.AddRange( this.GetRoleNames( ) );
			return (string[])names.ToArray( typeof( string ) );
		}

		protected override UIRoleDefinition[] GetSpecificRoleDefinitions( )
		{
			ArrayList definitions = new ArrayList( ScheduleControlBaseRole.Roles.GetRoleDefinitions( ) );
			definitions.AddRange( this.GetRoleDefinitions( ) );
			return (UIRoleDefinition[])definitions.ToArray( typeof( UIRoleDefinition ) );
		}
	}

	/// <summary>
	/// The day view's own roles (all-day area, time slot descriptor, working and non-working time slots,
	/// control area, all-day area scroll arrows).
	/// </summary>
	internal class DayViewRoleInfoCollection : WinScheduleControlRoleInfoCollection
	{
		protected override Type RoleEnumType
		{
			get { return typeof( DayViewApplicationStylingRole ); }
		}
	}

	/// <summary>
	/// The week view's own roles.
	/// </summary>
	internal class WeekViewRoleInfoCollection : WinScheduleControlRoleInfoCollection
	{
		protected override Type RoleEnumType
		{
			get { return typeof( WeekViewApplicationStylingRole ); }
		}
	}

	/// <summary>
	/// The single-month view's own roles.
	/// </summary>
	internal class MonthViewSingleRoleInfoCollection : WinScheduleControlRoleInfoCollection
	{
		protected override Type RoleEnumType
		{
			get { return typeof( MonthViewSingleApplicationStylingRole ); }
		}
	}

	/// <summary>
	/// The roles the multi-month view and the calendar combo share (month popup, month and year scroll
	/// buttons).
	/// </summary>
	internal class MonthViewMultiBaseRoleInfoCollection : WinScheduleRoleInfoCollectionBase
	{
		private static MonthViewMultiBaseRoleInfoCollection roles;

		internal static MonthViewMultiBaseRoleInfoCollection Roles
		{
			get
			{
				if ( roles == null )
					roles = new MonthViewMultiBaseRoleInfoCollection( );

				return roles;
			}
		}

		protected override Type RoleEnumType
		{
			get { return typeof( MonthViewMultiBaseApplicationStylingRole ); }
		}
	}

	internal partial class TimelineViewRoleInfoCollection
	{
		/// <summary>
		/// Fills the list with the timeline view's roles. A timeline shown inside another control
		/// (timelineOnly) takes the roles of its time slots, headers, labels and scroll buttons but not the
		/// control area, which belongs to the host.
		/// </summary>
		internal static void PopulateCollection( ref ArrayList list, bool timelineOnly )
		{
			list.Clear( );

			foreach ( TimelineViewApplicationStylingRole role in Enum.GetValues( typeof( TimelineViewApplicationStylingRole ) ) )
			{
				if ( timelineOnly && role == TimelineViewApplicationStylingRole.TimelineViewControlArea )
					continue;

				list.Add( WinScheduleRoleInfo.CreateDefault( role ) );
			}
		}
	}
}
