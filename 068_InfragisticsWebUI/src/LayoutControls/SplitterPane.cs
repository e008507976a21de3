using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// Represents the content and behavior of a pane within a <see cref="SplitterPaneCollection"/>.
	/// </summary>
	public class SplitterPane : ContentPane
	{
		#region Constructor

		/// <summary>
		/// Creates an instance of the SplitterPane class.
		/// </summary>
		public SplitterPane()
		{

		}

		#endregion //Constructor
		

		#region Overrides

		#region Base classes overrides
		/// <summary>
		/// Gets or sets the visibility of a control. This property is intentionally hidden as SplitterPane is not a WebControl. 
		/// Some visual behavior of this property could be non publicly supported features or quirks and could be removed 
		/// or be changed at any time.
		/// </summary>
		/// <value>True or false indicating the desired visibility.</value>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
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

		/// <summary>
		/// Gets or sets the CSS class of the content within the pane.
		/// </summary>
		[DefaultValue( "" )]
		[LocalizedDescription("LD_SplitterPane_P_CssClass")]
		[NotifyParentProperty( true )]
		public string CssClass
		{
			get
			{
				return base.CssClass;
			}
			set
			{
				base.CssClass = value;
			}
		}
#endregion //Base classes overrides
			   
		#endregion //Overrides

		#region Internal Properties

		/// <summary>
		/// Written to the client as "margin" only when greater than zero; zero or negative values
		/// are left out of the client data.
		/// </summary>
		internal int MarginFlag;

		#endregion //Internal Properties

		#region Public properties

		/// <summary>
		/// Gets or set a boolean value that determines if the pane is collapsed.
		/// </summary>
		[DefaultValue( false )]
		[LocalizedDescription("LD_SplitterPane_P_Collapsed")]
		[NotifyParentProperty( true )]
		public bool Collapsed
		{
			get
			{
				
				// Slots 5 to 10 are this class's property storage; they must stay below PropCount
				// (11) and clear of slots the base class uses.
				return GetValue<bool>( 5, false );
				
			}
			set
			{
				
				this.SetValue( 5, value );
				
			}
		}

		/// <summary>
		/// Gets or sets the const that indicates direction of the pane when it is collapsed.
		/// </summary>
		[DefaultValue( CollapseDirection.None )]
		[LocalizedDescription("LD_SplitterPane_P_CollapsedDirection")]
		[NotifyParentProperty( true )]
		public CollapseDirection CollapsedDirection
		{
			get
			{
				
				return GetValue<CollapseDirection>( 6, CollapseDirection.None );
				
			}
			set
			{
				
				this.SetValue( 6, value );
				
			}
		}

		/// <summary>
		/// Locks pane size if it is set to true.
		/// </summary>
		[DefaultValue( false )]
		[LocalizedDescription("LD_SplitterPane_P_Locked")]
		[NotifyParentProperty( true )]
		public bool Locked
		{
			get
			{
				
				return GetValue<bool>( 7 , false );
				
			}
			set
			{
				
				this.SetValue( 7, value );
				
			}
		}
		/// <summary>
		/// Gets or sets the pane maximum size. See remarks section for more information.
		/// </summary>
		/// <remarks>
		/// Maximum size can be set to UnitTypes Pixel and Percentage. Other UnitTypes are not supported and ArgumentException will be thrown.
		/// Negative values are not allowed and ArgumentException will be thrown.
		/// </remarks>
		[DefaultValue( typeof( Unit ), "" )]
		[LocalizedDescription("LD_SplitterPane_P_MaxSize")]
		[NotifyParentProperty( true )]
		public Unit MaxSize
		{
			// Empty means no maximum; an empty value is stored as an empty string rather than a
			// Unit.
			get
			{
				
				return GetValue<Unit>( 8, Unit.Empty, false );
				
			}
			set
			{
				// Empty skips validation, which is how a caller clears the limit.
				if(!value.IsEmpty)
				{
					string message;

					// Checked before the unit type, so "-5em" is reported as negative rather than
					// as the wrong unit.
					if(value.Value < 0)
					{
						message = SR.GetString("LS_SplitterPane_MaxSizeNegativeException");
						// Falls back to a fixed English text when the resource lookup yields
						// nothing.
						if(message == null || message.Length == 0)
						{
							message = "SplitterPane.MaxSize property can not be set to negative value";
						}
						throw new ArgumentException(message);
					}

					if(!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						message = SR.GetString("LS_SplitterPane_MaxSizeUnitException");
						if(message == null || message.Length == 0)
						{
							message = "SplitterPane.MaxSize property can be set only to UnitType Pixel or Percentage";
						}
						throw new ArgumentException(message);
					}
				}
				// Stored as invariant-culture text so "12.5%" round-trips the same on any server
				// culture; the getter parses it back into a Unit.
				SetValue( 8, value.IsEmpty ? string.Empty : value.ToString( System.Globalization.CultureInfo.InvariantCulture) );
			}
		}

		/// <summary>
		/// Gets or sets the pane minimum size. See remarks section for more information.
		/// </summary>
		/// <remarks>
		/// Minimum size can be set to UnitTypes Pixel and Percentage. Other UnitTypes are not supported and ArgumentException will be thrown.
		/// Negative values are not allowed and ArgumentException will be thrown.
		/// </remarks>
		[DefaultValue( typeof( Unit ), "10px" )]
		[LocalizedDescription("LD_SplitterPane_P_MinSize")]
		[NotifyParentProperty( true )]
		public Unit MinSize
		{
			get
			{
				
				// With nothing stored the minimum is 10 pixels, matching the DefaultValue
				// attribute; setting empty stores an empty string and so also reads back as the
				// 10px default.
				return GetValue<Unit>( 9, Unit.Pixel( 10 ), false );
				
			}
			set
			{
				if(!value.IsEmpty)
				{
					string message;

					if(value.Value < 0)
					{
						message = SR.GetString("LS_SplitterPane_MinSizeNegativeException");
						if(message == null || message.Length == 0)
						{
							message = "SplitterPane.MinSize property can not be set to negative value";
						}
						throw new ArgumentException(message);
					}

					if(!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						message = SR.GetString("LS_SplitterPane_MinSizeUnitException");
						if(message == null || message.Length == 0)
						{
							message = "SplitterPane.MinSize property can be set only to UnitType Pixel or Percentage";
						}
						throw new ArgumentException(message);
					}
				}
				SetValue( 9, value.IsEmpty ? string.Empty : value.ToString( System.Globalization.CultureInfo.InvariantCulture) );
			}
		}

		/// <summary>
		/// Gets or sets the pane size.
		/// </summary>
		/// <remarks>
		/// Size can be set to UnitTypes Pixel and Percentage. Other UnitTypes are not supported and ArgumentException will be thrown.
		/// Negative values are not allowed and ArgumentException will be thrown.
		/// </remarks>
		[DefaultValue( typeof( Unit ), "" )]
		[LocalizedDescription("LD_SplitterPane_P_Size")]
		[NotifyParentProperty( true )]
		public Unit Size
		{
			get
			{
				
				// Empty means the pane has no explicit size.
				return GetValue<Unit>( 10, Unit.Empty, false );
				
			}
			set
			{
				if(!value.IsEmpty)
				{
					string message;

					if(value.Value < 0)
					{
						message = SR.GetString("LS_SplitterPane_SizeNegativeException");
						if(message == null || message.Length == 0)
						{
							message = "SplitterPane.Size property can not be set to negative value";
						}
						throw new ArgumentException(message);
					}

					if(!value.Type.Equals(UnitType.Pixel) && !value.Type.Equals(UnitType.Percentage))
					{
						message = SR.GetString("LS_SplitterPane_SizeUnitException");
						if(message == null || message.Length == 0)
						{
							message = "SplitterPane.Size property can be set only to UnitType Pixel or Percentage";
						}
						throw new ArgumentException(message);
					}
				}
				SetValue( 10, value.IsEmpty ? string.Empty : value.ToString( System.Globalization.CultureInfo.InvariantCulture) );
			}
		}

		#endregion //Public properties

		#region Protected Properties

		/// <summary>
		/// Gets a value that returns the number of internal property storage.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				// Eleven slots cover indexes 0 through 10; raising the highest slot used above
				// requires raising this count.
				return 11;
			}
		}

		#endregion //Protected Properties
		
		#region Properties (Friend only)
		/// <summary>
		/// Sent to the client as "size" only when non-empty, so an unset size is simply left out of
		/// the client data.
		/// </summary>
		internal string	InitialSize = String.Empty;
		#endregion //Properties (Friend only)

		#region Methods

		#region Protected Methods

		#region Rendering

		#region Writing JSON

		/// <summary>
		/// Saves client side serialization properties for this instance of the property object.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// Client-only values are written before the base properties.
			if ( InitialSize.Length > 0 )
				WriteClientOnlyProperty( "size", InitialSize );
			if ( MarginFlag > 0 )
				WriteClientOnlyProperty( "margin", MarginFlag );

			base.SaveClientProperties();
		}



		#endregion // Writing JSON

		#endregion // Rendering

		#endregion //Protected Methods

		#endregion Methods
	}
}
