using System;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Win.UltraWinSchedule
{
	#region OwnerDateSettings
	/// <summary>
	/// Represents the settings for a <see cref="Owner"/> for a given date.
	/// </summary>
	[Serializable()]
	public class OwnerDateSettings : OwnerTimeSlotSettings, ISerializable
	{
		#region Private Variables

		private DateTime date = DateTime.MinValue;

		#endregion Private Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="OwnerDateSettings"/>.
		/// </summary>
		/// <param name="date">Date to use.</param>
		public OwnerDateSettings( DateTime date ) 
		{
			// The time of day is dropped, so settings always refer to midnight of the given date.
			this.date = date.Date;
		}

		#endregion // Constructor

		#region Public Properties

		/// <summary>
		/// Date corresponding to this OwnerDateSettings object.
		/// </summary>
		public DateTime Date
		{
			get
			{
				return this.date;
			}
		}
        
		#endregion // Public Properties

        #region Common methods, properties on subclasses

        #region ToString

        /// <summary>
        /// Returns a <see cref="string" /> representing this <see cref="Owner"/> settings object.
        /// </summary>
        /// <returns>A string representing the object.</returns>
        public override string ToString( )
        {
            // The text uses the current culture's short date format.
            return this.date.ToShortDateString();
        }

        #endregion ToString

        #endregion //Common methods, properties on subclasses

        #region Deserialization constructor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		[SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		protected OwnerDateSettings(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SerializationInfoEnumerator e = info.GetEnumerator();
			while(e.MoveNext())
			{
				SerializationEntry entry = e.Current;
				switch(entry.Name)
				{
					case "Date":
						// The stored value is used as it is read and is not truncated to the date
						// again.
						this.date = (DateTime)Utils.DeserializeProperty(entry, typeof( DateTime ), this.date); 
						break;
				}
			}
		}
		#endregion

		#region Serialization Related

		[SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The base data is written after the Date entry through the virtual GetObjectData, so
			// IsWorkDay, WorkingHours and Tag are saved too.
			Utils.SerializeProperty( info, "Date", this.date );

			base.GetObjectData(info, context);
		}

		#endregion
	}
	#endregion
}
