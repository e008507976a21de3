using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	internal class Outlook2007ColorSchemeManager
	{		
		#region Constructors/Destructor
		internal Outlook2007ColorSchemeManager( UltraCalendarInfo calendarInfo )
		{
			if ( calendarInfo == null )
				throw new ArgumentNullException( "calendarInfo" );

			this.calendarInfo = calendarInfo;
			this.calendarInfo.Disposed += new EventHandler( this.OnCalendarInfoDisposed);

			Color[] baseColors = Outlook2007ColorSchemeCollection.baseColors;

			for ( int i = 0; i < baseColors.Length; i++ )
			{
				Color baseColor = baseColors[i];
				// One holder per base colour, keyed by colour. The lookups in other methods rely
				// on every entry existing.
				this.colorSchemeOwnerHash.Add( baseColor, new Outlook2007ColorSchemeOwner( baseColor ) );
			}
		}
		#endregion //Constructors/Destructor

		#region Event Handlers
		/// <summary>
		/// Clears every assignment before detaching, so owners are not kept alive through the hash
		/// after the calendar info goes away.
		/// </summary>
		private void OnCalendarInfoDisposed(object sender, EventArgs e)
		{
			Color[] baseColors = Outlook2007ColorSchemeCollection.baseColors;

			for ( int i = 0; i < baseColors.Length; i++ )
			{
				Color baseColor = baseColors[i];
				Outlook2007ColorSchemeOwner colorSchemeOwner = this.colorSchemeOwnerHash[baseColor] as Outlook2007ColorSchemeOwner;
				
				if ( colorSchemeOwner != null )
					colorSchemeOwner.ReleaseOwners();
			}

			this.calendarInfo.Disposed -= new EventHandler( this.OnCalendarInfoDisposed );
			this.calendarInfo = null;
		}
		#endregion //Event Handlers

		#region Public Methods
		internal Outlook2007ColorScheme GetColorScheme( Owner owner, Outlook2007ColorSchemeCollection colorSchemes )
		{
			#region Argument Checks
			if ( owner == null || colorSchemes == null )
				throw new ArgumentNullException( owner == null ? "owner" : "colorSchemes" );
			#endregion //Argument Checks

			// Runs before any lookup so disposed, moved or explicitly coloured owners are removed
			// from the holders when the manager is dirty.
			this.VerifyOwners();

			// first check if this owner has a scheme assigned
			if ( owner.Outlook2007ColorScheme != null )
				// return it.
				return owner.Outlook2007ColorScheme;


			// no scheme was assigned to this owner. inspect all the schemes
			Color[] supportedBaseColors = Outlook2007ColorSchemeCollection.baseColors;

			// A hidden unassigned owner is given no scheme and takes no slot.
			if ( owner.IsUnassigned && !owner.Visible )
				return null;

			// check if this owner is visible
			for ( int i = 0; i < supportedBaseColors.Length; i++ )
			{
				Color baseColor = supportedBaseColors[i];
				Outlook2007ColorSchemeOwner colorSchemeOwner = this.colorSchemeOwnerHash[baseColor] as Outlook2007ColorSchemeOwner;

				// whether the color scheme is available for auto assignment.
				if ( !colorSchemes.IsAvailableForAutoAssignment(baseColor) )
				{
					// reset this owner
					colorSchemeOwner.ReleaseOwners();

					// and move on to the next scheme
					continue;
				}
					
				// A missing holder is only asserted. The check below still guards against null.
				if ( colorSchemeOwner == null )
					Debug.Assert(false, "The base colorSchemeOwner was null" );

				// see whether this owner is assigned to this scheme
				if ( colorSchemeOwner != null && colorSchemeOwner.HasOwner( owner ) )
					// return the cheme
					return colorSchemes[baseColor];
			}

			// clearly this owner has no specified color scheme and is not already asigned to a scheme. so
			// get the scheme at the next assignment index
			for ( int i = 0; i < supportedBaseColors.Length; i++ )
			{
				Color baseColor = supportedBaseColors[i];
				// First pass over free slots: the first allowed scheme with no owners takes this
				// owner, so schemes are filled in array order before any is shared.
				Outlook2007ColorSchemeOwner colorSchemeOwner = this.colorSchemeOwnerHash[baseColor] as Outlook2007ColorSchemeOwner;

				// whether the color scheme is available for auto assignment.
				if ( !colorSchemes.IsAvailableForAutoAssignment(baseColor) )
				{
					// and move on to the next scheme
					continue;
				}

				// if this color pool has no owner then keep this for future use
				if ( colorSchemeOwner != null && colorSchemeOwner.Owners.Length == 0 )
				{
					// add the current owner
					colorSchemeOwner.AddOwner( owner );

					// return the color scheme at the next assignment index.
					return colorSchemes[baseColor];
				}
			}

            // Reached only when every allowed scheme already has an owner. From here schemes are
            // shared round robin starting at nextAssignmentIndex.
            this.VerifyNextAssignmentIndex(colorSchemes);
             
            // If we are here, then all color schemes have owners. So use the fallback logic. 
			// first verify the nextAssignmentIndex
			if ( this.nextAssignmentIndex == -1 )
				// All color schemes are unallowed for auto assignment
				return null;

			// get the owner at the next assignment index
			Color baseColorForNextAssignmentIndex = supportedBaseColors[this.nextAssignmentIndex];
			Outlook2007ColorSchemeOwner colorSchemeOwnerForNextAssignmentIndex = this.colorSchemeOwnerHash[ baseColorForNextAssignmentIndex ] as Outlook2007ColorSchemeOwner;

			// assign the owner to this scheme
			colorSchemeOwnerForNextAssignmentIndex.AddOwner( owner );

			// also increment the next assignment index.
			this.nextAssignmentIndex++;

			// The next assignment index may be at the end of the collection. if this is the case
			// set this member to zero, because the suceeding call will result in an error.
			if ( this.nextAssignmentIndex >= supportedBaseColors.Length )
				this.nextAssignmentIndex = 0;

			return	colorSchemes[colorSchemeOwnerForNextAssignmentIndex.BaseColor];
		}
        
		/// <summary>
		/// Moves nextAssignmentIndex to the first allowed scheme at or after its current value,
		/// then wraps to search from the start. It becomes -1 only when no scheme is allowed.
		/// </summary>
		private void VerifyNextAssignmentIndex(Outlook2007ColorSchemeCollection colorSchemes)
		{
			Color[] colors = colorSchemes.SupportedColors;
			int colorCount = colors.Length;

			// The index is reset to -1 before the search so that "nothing found" can be detected.
			int tempNextAssignmentIndex = Math.Max( this.nextAssignmentIndex, 0 );
			this.nextAssignmentIndex = -1;

			// check whether any color scheme after the current assignment index is allowed for auto assignment.
			for ( int i = tempNextAssignmentIndex; i < colorCount; i++ )
			{
				Color baseColor = colors[i];

				if ( !colorSchemes.IsAvailableForAutoAssignment(baseColor) )
					continue;

				this.nextAssignmentIndex = i;
				break;
			}

			if ( this.nextAssignmentIndex == -1 )
			{
				// if there are no color schemes after the current assignment index

				// check whether any color scheme before the current assignment index is allowed for auto assignment.
				for ( int i = 0; i < tempNextAssignmentIndex; i++ )
				{
					Color baseColor = colors[i];

					if ( !colorSchemes.IsAvailableForAutoAssignment(baseColor) )
						continue;

					this.nextAssignmentIndex = i;
					break;
				}
			}
		}
		#endregion //Public Methods

		#region Public Properties

		internal bool IsDirty
		{
			get
			{
				return this.isDirty;
			}
			set
			{
				this.isDirty = value;
			}
		}
		#endregion //Public Properties

		#region Private Methods

		#region VerifyOwners
		private void VerifyOwners()
		{
			// Cleanup runs only after IsDirty has been set, and the flag is cleared before the
			// work is done.
			if ( !this.isDirty )
				return;

			this.isDirty = false;

			Color[] baseColors = Outlook2007ColorSchemeCollection.baseColors;

			for ( int i = 0; i < baseColors.Length; i++ )
			{
				Color baseColor = baseColors[i];
				Outlook2007ColorSchemeOwner colorSchemeOwner = this.colorSchemeOwnerHash[baseColor] as Outlook2007ColorSchemeOwner;

				if ( colorSchemeOwner == null && colorSchemeOwner.Owners.Length == 0 )
					continue;

				colorSchemeOwner.VerifyOwners( this.calendarInfo );
			}
		}
		#endregion //VerifyOwners

		#endregion //Private Methods
		
		#region Nested classes
		private class Outlook2007ColorSchemeOwner
		{
			internal Outlook2007ColorSchemeOwner( Color baseColor )
			{
				this.baseColor = baseColor;
			}

			internal Color BaseColor
			{
				get
				{
					return this.baseColor;
				}
			}

			internal Owner[] Owners
			{
				get
				{
					if ( this.owners == null )
						this.owners = new Owner[0];

					return this.owners;
				}
			}

			internal bool HasOwner( Owner owner )
			{
				// A reference comparison, so it finds the exact same Owner instance only.
				Owner[] owners = this.Owners;
				int ownerCount = owners.Length;

				if ( ownerCount > 0 )
				{
					for ( int i = 0; i < ownerCount; i++ )
					{
						if ( owners[i] == owner )
							return true;
					}
				}

				return false;
			}

			internal bool AddOwner( Owner owner )
			{
				// Owners with an explicit scheme are never pooled, and adding the same owner twice
				// is a no-op, so each holder lists an owner at most once.
				if ( owner == null || owner.Outlook2007ColorScheme != null )
					return false;

				if ( HasOwner( owner ) )
					return false;
                
				Owner[] oldOwners = this.Owners;
				int oldOwnersCount = oldOwners.Length;

				// Copying into a new array instead of growing in place keeps arrays already
				// returned by Owners unchanged.
				Owner[] newOwners = new Owner[oldOwnersCount + 1];

				for ( int i = 0; i < oldOwnersCount; i++ )
				{
					newOwners[i] = oldOwners[i];
				}

				newOwners[oldOwnersCount] = owner;

				this.owners = newOwners;
				return true;
			}

			internal void VerifyOwners( UltraCalendarInfo calendarInfo )
			{
				if ( this.owners == null )
					return;
                
				Owner[] owners = this.Owners;
				int ownerCount = owners.Length;
				ArrayList list = new ArrayList( ownerCount );

				for ( int i = 0; i < ownerCount; i++ )
				{
					Owner owner = owners[i];

					// remove the owner if it is disposed or is part of some other calendar info.
					// or if it has its own color scheme
					if ( owner.Disposed ||
                         owner.Outlook2007ColorScheme != null ||
                         owner.CalendarInfo != calendarInfo)
					{
                    }
                    else
                        list.Add( owner );
				}


                // An empty result is stored as null, and Owners then reports it as an empty array.
                this.owners = list.Count > 0 ? list.ToArray( typeof( Owner ) ) as Owner[] : null;

			}

			internal void ReleaseOwners()
			{
				this.owners = null;
			}
    
			private Color		baseColor = Color.Empty;
			private Owner[]		owners = null;
		}
		#endregion // Nested classes

		#region Private Members
		
		// needed to verify the scheme owners
		private UltraCalendarInfo	calendarInfo = null;

		// hold a Collection of Owner for all the supported base colors
		private Hashtable	colorSchemeOwnerHash = new Hashtable( Outlook2007ColorSchemeCollection.baseColors.Length );

		// index of the next color in the circular array
		private int nextAssignmentIndex = 0;

		private bool isDirty = false;
		#endregion //Private Members
	}
}
