using System.Text;

using System.Web.UI;

using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Defines CSS class collections for the classes that are used on the slider track.
	/// </summary>
	public class SliderTrackCssClasses
	{
		/// <summary>
		/// The sub-value keys follow the pattern "CS" plus a digit from 0 to 9, because Reset and
		/// IsEmpty rebuild them as "CS" + i. A new key must keep that pattern and stay below
		/// NumberOfProps, or those loops will not see it.
		/// </summary>
		private const string CssClassID = "CS0";
		private const string ValueFillCssClassID = "CS1";
		private const string SecondaryValueFillCssClassID = "CS2";
		private const string MarginCssClassID = "CS3";
		private const string HoverCssClassID = "CS4";
		private const string FocusCssClassID = "CS5";
		private const string DisabledCssClassID = "CS6";
		private const string LeftOrTopEdgeCssClassID = "CS7";
		private const string RightOrBottomEdgeCssClassID = "CS8";
		private const string ValueEdgeCssClassID = "CS9";
		/// <summary>
		/// This must equal the number of CS keys. Ten keys, CS0 to CS9, give 10, and the loops in
		/// Reset and IsEmpty cover indices 0 to 9.
		/// </summary>
		private const int NumberOfProps = 10;
		/// <summary>
		/// The owner may be null. In that case every getter returns an empty string and every
		/// setter does nothing.
		/// </summary>
		private SliderTrack _owner;
		internal SliderTrackCssClasses( SliderTrack owner )
		{
			_owner = owner;
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the entire track of the Slider. 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_CssClass")]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		public string CssClass
		{
			get
			{
				return this.GetValue( CssClassID );
			}
			set
			{
				this.SetValue( CssClassID, value );
			}
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the section of the track that represents the distance from the minimum of the range to the value.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueFillCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		public string ValueFillCssClass
		{
			get
			{
				return this.GetValue( ValueFillCssClassID );
			}
			set
			{
				this.SetValue( ValueFillCssClassID, value );
			}
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the section of the track that represents the distance from the value to the maximum when the Slider allows multiple values.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_SecondaryValueFillCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		public string SecondaryValueFillCssClass
		{
			get
			{
				return this.GetValue( SecondaryValueFillCssClassID );
			}
			set
			{
				this.SetValue( SecondaryValueFillCssClassID, value );
			}
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the invisible uquare which is exactly bigger by margin from each side tha the tracks. Margin is used as a ssize for Thumb if is not set.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_MarginCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		public string MarginCssClass
		{
			get
			{
				return this.GetValue( MarginCssClassID );
			}
			set
			{
				this.SetValue( MarginCssClassID, value );
			}
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the track of the slider when the mouse hovers over the track. 
		///	<para class="note"><b>Note: </b>The underlying track gets a hover css class regardless of whether or not a hover css class is defined. The hover position can thus be determined even when the track doesn't have a visual appearance.</para>
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_HoverCssClass")]
		[NotifyParentProperty( true )]
		[DefaultValue("")]
		public string HoverCssClass
		{
			get
			{
				return GetValue( HoverCssClassID );
			}
			set
			{
				SetValue( HoverCssClassID, value );
			}
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the track of the slider when it has input focus. 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_FocusCssClass")]
		[NotifyParentProperty( true )]
		[DefaultValue("")]
		public string FocusCssClass
		{
			get
			{
				return GetValue( FocusCssClassID );
			}
			set
			{
				SetValue( FocusCssClassID, value );
			}
		}

        /// <summary>
        /// A space separated list of classes that will be applied to the section of the track that represents the distance from the minimum of the range to the value.
        ///     When slider is disabled and value fill is resizable, this class is not applied.
        /// </summary>
        [LocalizedDescription("LD_SliderTrackCssClasses_P_DisabledCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		public string DisabledCssClass
		{
			get
			{
				return this.GetValue( DisabledCssClassID );
			}
			set
			{
				this.SetValue( DisabledCssClassID, value );
			}
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the edge of the track if its one dimension is fixed
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_LeftOrTopEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		public string LeftOrTopEdgeCssClass
		{
			get
			{
				return this.GetValue( LeftOrTopEdgeCssClassID );
			}
			set
			{
				this.SetValue( LeftOrTopEdgeCssClassID, value );
			}
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the edge of the track that represent where the value is.
		///     When the track is rendered as an 'edge' and a value edge css class is specified only the value edge will be rendere
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		public string ValueEdgeCssClass
		{
			get
			{
				return this.GetValue( ValueEdgeCssClassID );
			}
			set
			{
				this.SetValue( ValueEdgeCssClassID, value );
			}
		}

		/// <summary>
		/// A space separated list of classes that will be applied to the edge of the track if its one dimension is fixed and a value edge css class is not specified
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_RightOrBottomEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		public string RightOrBottomEdgeCssClass
		{
			get
			{
				return this.GetValue( RightOrBottomEdgeCssClassID );
			}
			set
			{
				this.SetValue( RightOrBottomEdgeCssClassID, value );
			}
		}

		internal string GetValue( string id )
		{
			// Without an owner there is nowhere to read from, so an empty string comes back. That
			// keeps the Length checks in Reset and IsEmpty from hitting a null.
			if ( _owner != null )
			{
				return _owner.GetSubValue( id );
			}

			return string.Empty;
		}

		internal void SetValue( string id, string val )
		{
			// Without an owner the value is dropped without any error.
			if ( _owner != null )
			{
				_owner.SetSubValue( id, val );
			}
		}

		/// <summary>
		/// Resets all the CSS classes.
		/// </summary>
		public void Reset()
		{
			// When the owner cannot hold data, nothing is cleared, so the loop never touches
			// storage that does not exist.
			if ( _owner == null || ! _owner.IsDataPossible )
				return;

			for ( int i = 0; i < NumberOfProps; i++ )
			{
				// Only keys that already hold text are written. Keys that are empty stay untouched
				// rather than being set to an empty string.
				if ( this.GetValue( "CS" + i ).Length > 0 )
				{
					this.SetValue( "CS" + i, string.Empty );
				}
			}
		}

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		internal bool IsEmpty
		{
			get
			{
				// A track without an owner, or one whose owner cannot hold data, always counts as
				// empty.
				if ( _owner == null || ! _owner.IsDataPossible )
					return true;

				for ( int i = 0; i < NumberOfProps; i++ )
				{
					// The first key with any text makes the whole set non-empty.
					if ( this.GetValue( "CS" + i ).Length > 0 )
					{
						return false;
					}
				}

				return true;
			}
		}

		#region Overridden Methods

		///<summary>
		/// The string representation for these properties.
		///</summary>
		///<returns>The string representation for these properties.</returns>
		public override string ToString()
		{
			// The designer shows an empty string when no class is set, and a "has data" label
			// otherwise.
			if ( this.IsEmpty )
				return string.Empty;
			string hasData = SR.GetString( "LD_HasData" );
			// If the localized label is missing or empty, the fixed English text is used instead.
			if ( hasData != null && hasData.Length != 0 )
				return hasData;
			return "(Has Data)";
		}

		#endregion // Overridden Methods
	}
}
