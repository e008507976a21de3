using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{		
	/// <summary>
	/// Specifies the appearance, content and behavior of an individual splitter pane and defines pane's properties.
	/// </summary>
	public class SplitterPane : ContentPane
	{
		#region Properties

		#region Overriden
		
		/// <summary>
		/// Hidden from the designer property grid and from IntelliSense. It still forwards to the
		/// base behavior unchanged.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.EditorBrowsable( EditorBrowsableState.Never )]
		public override bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}		
		}

		#endregion

		/// <summary>
		/// Indicates primary cascading stylesheet (CSS) class rendered by the HTML input element for this splitter pane.
		/// </summary>
		/// <value>A string that contains the CSS class rendered by the HTML input element for this pane. The default is an empty string ("").</value>
		/// <remarks>
		/// Use this property to set the pane's CSS class to a value defined in an external cascading stylesheet.
		/// </remarks>
		[LocalizedDescription( "LD_SplitterPane_P_CssClass" )]
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
		public string CssClass
		{
			// Redeclared only to attach this pane's description and default attributes. The value
			// itself is stored by the base class.
			get
			{
				return base.CssClass;
			}
			set
			{
				base.CssClass = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this SplitterPane should be collapsed.
		/// </summary>
		/// <value>Type: <see cref="System.Boolean"/><br /> Default: <b>false</b>
		/// <p>A <b>Boolean</b> value that determines whether this pane should be collapsed.</p>
		/// </value>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_SplitterPane_P_Collapsed")]
		public bool Collapsed
		{ 
			get
			{ 
                // Slot 5 is the first slot this class adds on top of the base pane's slots. Slots
                // 5 to 10 must stay below PropCount, which is 11.
                return GetValue(5, false);
			}
			set
			{ 
                SetValue(5, value);
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="CollapseDirection"/> value denoting the preferred direction for when the SplitterPane should be collapsed.
		/// </summary>
		/// <value>Type: <see cref="Infragistics.Web.UI.LayoutControls.CollapseDirection"/><br /> Default: <b>None</b>
		/// <p>A <see cref="Infragistics.Web.UI.LayoutControls.CollapseDirection"/> enum value determines the preferred direction for when the SplitterPane should be collapsed.</p>
		/// </value>
		[NotifyParentProperty(true)]
		[DefaultValue(CollapseDirection.None)]
		[LocalizedDescription("LD_SplitterPane_P_CollapsedDirection")]
		public CollapseDirection CollapsedDirection
		{ 
			get
			{ 
                // The enum is stored as an int and cast back on read. Its default is None.
                return (CollapseDirection)GetValue(6, (int)CollapseDirection.None);
			}
			set
			{ 
                SetValue(6, value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the SplitterPane is locked.
		/// </summary>
		/// <value>Type: <see cref="System.Boolean"/><br /> Default: <b>false</b>
		/// <p>A <b>Boolean</b> value that determines whether this pane is locked.</p>
		/// </value>
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[LocalizedDescription("LD_SplitterPane_P_Locked")]
		public bool Locked	
		{ 
			get
			{ 
                // Stored in slot 7.
                return GetValue(7, false);
			}
			set
			{ 
                SetValue(7, value);
			}
		}
        
		/// <summary>
		/// Gets or sets the maximum possible size of this SplitterPane.
		/// </summary>
		/// <remarks>
		/// Set this property to an <see cref="Unit"/> structure.
		/// </remarks>
		[DefaultValue( typeof( Unit ), "" )]
		[LocalizedDescription("LD_SplitterPane_P_MaxSize")]
		[NotifyParentProperty(true)]
		public Unit MaxSize
		{
			get
			{
                // The value is stored as an invariant-culture string and parsed back into a Unit
                // here. An unset value reads as Unit.Empty.
                return GetValue(8, Unit.Empty, false);
			}
			set
			{
				// An empty Unit skips validation and clears the stored value.
				if ( !value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						string message = SR.GetString( "LS_SplitterPane_MaxSizeNegativeException" );
						// Falls back to a literal message when the localized resource is missing
						// or empty.
						if ( message == null || message.Length == 0 )
							message = "SplitterPane.MaxSize property can not be set to negative value";

						throw new ArgumentException( message );
					}

					// Only Pixel and Percentage are accepted, because these are the only kinds the
					// size properties are meant to carry.
					if ( !value.Type.Equals( UnitType.Pixel ) && !value.Type.Equals( UnitType.Percentage ) )
					{
						string message = SR.GetString( "LS_SplitterPane_MaxSizeUnitException" );
						if ( message == null || message.Length == 0 )
							message = "SplitterPane.MaxSize property can be set only to UnitType Pixel or Percentage";

						throw new ArgumentException( message );
					}
				}

				// Formats with the invariant culture so that "12.5%" reads back the same under any
				// server culture.
				this.SetValue( 8, value.IsEmpty ? string.Empty : value.ToString( CultureInfo.InvariantCulture ) );
			}
		}
        
		/// <summary>
		/// Gets or sets the minimum possible size of this SplitterPane.
		/// </summary>
		/// <remarks>
		/// Set this property to an <see cref="Unit"/> structure.
		/// </remarks>
		[DefaultValue( typeof( Unit ), "10px" )]
		[LocalizedDescription("LD_SplitterPane_P_MinSize")]
		[NotifyParentProperty(true)]
		public Unit MinSize
		{
			get
			{
                // The default minimum is 10 pixels. This must match the DefaultValue attribute,
                // "10px", or the designer will serialize the value wrongly.
                return GetValue(9, Unit.Pixel(10), false);
			}
			set
			{
				// Same rules as MaxSize: the value must not be negative and must be in Pixel or
				// Percentage units. An empty value clears it.
				if ( !value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						string message = SR.GetString( "LS_SplitterPane_MinSizeNegativeException" );
						if ( message == null || message.Length == 0 )
							message = "SplitterPane.MinSize property can not be set to negative value";

						throw new ArgumentException( message );
					}

					if ( !value.Type.Equals( UnitType.Pixel ) && !value.Type.Equals( UnitType.Percentage ) )
					{
						string message = SR.GetString( "LS_SplitterPane_MinSizeUnitException" );
						if ( message == null || message.Length == 0 )
							message = "SplitterPane.MinSize property can be set only to UnitType Pixel or Percentage";

						throw new ArgumentException( message );
					}
				}

				// Clearing the stored value makes the getter fall back to the 10px default, not to
				// an empty Unit.
				this.SetValue( 9, value.IsEmpty ? string.Empty : value.ToString( CultureInfo.InvariantCulture ) );
			}
		}	
     
		/// <summary>
		/// Gets or sets the size of this SplitterPane.
		/// </summary>
		/// <remarks>
		/// Set this property to an <see cref="Unit"/> structure. <br/>
		/// This property determines the initial width of the SplitterPane.
		/// During client interactions the value of this SplitterPane will change, 
		/// and on postback it will reflect the current width of the SplitterPane.
		/// </remarks>
		[DefaultValue( typeof( Unit ), "" )]
		[LocalizedDescription("LD_SplitterPane_P_Size")]
		[NotifyParentProperty(true)]
		public Unit Size
		{
			get
			{
                // On postback this value reflects the size the pane had on the client, as the
                // remarks describe.
                return GetValue(10, Unit.Empty, false);
			}
			set
			{
				// Same rules as MaxSize and MinSize: the value must not be negative and must be in
				// Pixel or Percentage units.
				if ( !value.IsEmpty )
				{
					if ( value.Value < 0 )
					{
						string message = SR.GetString( "LS_SplitterPane_SizeNegativeException" );
						if ( message == null || message.Length == 0 )
							message = "SplitterPane.Size property can not be set to negative value";

						throw new ArgumentException( message );
					}

					if ( !value.Type.Equals( UnitType.Pixel ) && !value.Type.Equals( UnitType.Percentage ) )
					{
						string message = SR.GetString( "LS_SplitterPane_SizeUnitException" );
						if ( message == null || message.Length == 0 )
							message = "SplitterPane.Size property can be set only to UnitType Pixel or Percentage";

						throw new ArgumentException( message );
					}
				}

				this.SetValue( 10, value.IsEmpty ? string.Empty : value.ToString( CultureInfo.InvariantCulture ) );
			}
		}
     

		#endregion //Properties

		#region Private Members & Methods

		/// <summary>
		/// There are 11 slots in total, the base slots plus slots 5 to 10 used by this class. This
		/// count must grow whenever a new slot index is used.
		/// </summary>
		protected override int PropCount { get { return 11; } }

		/// <summary>
		/// A client-only value, sent only when it is non-empty. It is not kept in the state slots.
		/// </summary>
		internal string InitialSize = string.Empty;
		internal int MarginFlag;

        protected override void SaveClientProperties()
		{
			// Written before the base properties are saved. These two values go only to the client
			// object and are not part of the tracked state.
			if ( InitialSize.Length > 0 )
				WriteClientOnlyProperty( "size", InitialSize );
			// Zero or a negative value means no margin is sent to the client.
			if ( MarginFlag > 0 )
				WriteClientOnlyProperty( "margin", MarginFlag );

			base.SaveClientProperties();
		}

		#endregion //Private Members & Methods
	}
}
