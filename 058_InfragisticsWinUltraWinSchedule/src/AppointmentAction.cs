using System;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The command an appointment runs when its action is invoked: a program or document, with its parameters,
	/// and whether the action is on. A change is reported as a change of the appointment's
	/// <see cref="PropertyIds.Action"/>.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class AppointmentAction
	{
		#region Data Members

		private Appointment owningAppointment;
		private string command = string.Empty;
		private string parameters = string.Empty;
		private bool enabled = true;

		#endregion // Data Members

		internal AppointmentAction( Appointment owningAppointment )
		{
			this.owningAppointment = owningAppointment;
		}

		#region Properties

		/// <summary>
		/// The program or document the action runs.
		/// </summary>
		public string Command
		{
			get { return this.command; }
			set
			{
				value = value ?? string.Empty;
				if ( value == this.command )
					return;

				this.command = value;
				this.owningAppointment.NotifyPropChange( PropertyIds.Action );
			}
		}

		/// <summary>
		/// The parameters passed to the command.
		/// </summary>
		public string Parameters
		{
			get { return this.parameters; }
			set
			{
				value = value ?? string.Empty;
				if ( value == this.parameters )
					return;

				this.parameters = value;
				this.owningAppointment.NotifyPropChange( PropertyIds.Action );
			}
		}

		/// <summary>
		/// Whether the action may be invoked.
		/// </summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if ( value == this.enabled )
					return;

				this.enabled = value;
				this.owningAppointment.NotifyPropChange( PropertyIds.Action );
			}
		}

		#endregion // Properties
	}

	public partial class Appointment
	{
		/// <summary>
		/// The bar color of an appointment that sets none (the views then draw no bar of their own).
		/// </summary>
		internal static readonly Color barColorDefault = Color.Empty;

		private AppointmentAction action;

		/// <summary>
		/// The action of the appointment, created on first use.
		/// </summary>
		public AppointmentAction Action
		{
			get
			{
				if ( this.action == null )
					this.action = new AppointmentAction( this );

				return this.action;
			}
		}

		/// <summary>
		/// True once the appointment's action has been created.
		/// </summary>
		[Browsable( false )]
		public bool HasAction
		{
			get { return this.action != null; }
		}
	}
}
