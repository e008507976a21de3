/*
 * Holds ten CSS class-name settings for a slider track without storing any of them itself: each
 * property reads and writes through the owning SliderTrack's GetSubValue and SetSubValue, keyed
 * "CS0" to "CS9". Reset and IsEmpty rebuild those keys from a counter instead of naming the
 * constants, so the IDs and NumberOfProps must stay in step. ToString returns a has-data label
 * only when IsEmpty finds a non-empty value.
 */
namespace Infragistics.Web.UI.EditorControls
{
	using System;
	using System.Text;
	using System.ComponentModel;

	public class SliderTrackCssClasses 
	{
		#region IDs

		/// <summary>
		/// Every key is "CS" followed by a consecutive index, because Reset and IsEmpty build keys
		/// the same way; a new key must take the next index, here "CS10".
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
		/// Number of "CS" keys that Reset and IsEmpty scan: with 10, the loop builds "CS0" through
		/// "CS9", matching the ten constants above. A key added without raising this is left out of
		/// both.
		/// </summary>
		private const int NumberOfProps = 10;

		#endregion //IDs

		#region Private Members

		/// <summary>
		/// Set once by the internal constructor and used by every property as the backing store.
		/// </summary>
		private SliderTrack _owner = null;

		#endregion //Private Members

		#region Constructor

		internal SliderTrackCssClasses(SliderTrack owner)
		{
			_owner = owner;
		}

		#endregion //Constructor

		#region Public Properties



		#region CssClass

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_CssClass")]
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

		#endregion //CssClass

		#region ValueFillCssClass

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueFillCssClass")]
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

		#endregion //ValueFillCssClass

		#region SecondaryValueFillCssClass

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_SecondaryValueFillCssClass")]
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

		#endregion //SecondaryValueFillCssClass

		#region MarginCssClass

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_MarginCssClass")]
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

		#endregion //MarginCssClass

		#region HoverCssClass

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_HoverCssClass")]
		public string HoverCssClass
		{
			get
			{
				return this.GetValue( HoverCssClassID );
			}
			set
			{
				this.SetValue( HoverCssClassID, value );
			}
		}

		#endregion //HoverCssClass

		#region FocusCssClass

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_FocusCssClass")]
		public string FocusCssClass
		{
			get
			{
				return this.GetValue( FocusCssClassID );
			}
			set
			{
				this.SetValue( FocusCssClassID, value );
			}
		}

		#endregion //FocusCssClass

		#region DisabledCssClass

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_DisabledCssClass")]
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

		#endregion //DisabledCssClass

		#region LeftOrTopEdgeCssClass

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_LeftOrTopEdgeCssClass")]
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

		#endregion //LeftOrTopEdgeCssClass

		#region ValueEdgeCssClass

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueEdgeCssClass")]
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

		#endregion //ValueEdgeCssClass

		#region RightOrBottomEdgeCssClass

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescription("LD_SliderTrackCssClasses_P_RightOrBottomEdgeCssClass")]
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

		#endregion //RightOrBottomEdgeCssClass

		#endregion //Public Properties

		#region Methods

		/// <summary>
		/// Returns String.Empty when there is no owner, so every property reads as empty and the
		/// Length checks in Reset and IsEmpty see zero.
		/// </summary>
		internal string GetValue( string id )
		{
			if (_owner != null)
				return _owner.GetSubValue(id);
			return String.Empty;
		}

		/// <summary>
		/// With no owner the value is dropped, so setting a property has no effect.
		/// </summary>
		internal void SetValue( string id, string val )
		{
			if (_owner != null)
				_owner.SetSubValue(id, val);
		}

		#region Reset

		/// <summary>
		/// Resets the settings back to their initial state.
		/// </summary>
		public void Reset()
		{
			// Nothing is cleared when there is no owner or the owner reports IsDataPossible false.
			if ( _owner == null || _owner.IsDataPossible == false )
				return;

			for (int i = 0; i < NumberOfProps; i++)
			{
				// Only keys that hold text are written back, so keys that are already empty are
				// left untouched.
				if (this.GetValue("CS" + i).Length > 0)
					this.SetValue("CS" + i, String.Empty);
			}
		}

		#endregion //Reset

		#endregion //Methods

		#region IsEmpty

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal bool IsEmpty
		{
			get
			{
				// With no owner or IsDataPossible false, the settings count as empty whatever the
				// keys hold.
				if (_owner == null || _owner.IsDataPossible == false)
					return true;

				for (int i = 0; i < NumberOfProps; i++)
				{
					// Stops at the first key with any text; for example, if only HoverCssClass
					// ("CS4") is set, false is returned on the fifth pass.
					if (this.GetValue("CS" + i).Length > 0)
						return false;
				}

				return true;
			}
		}

		#endregion IsEmpty

		#region ToString

		/// <summary>
		/// Returns whether values have been set.
		/// </summary>
		/// <returns>A string value indicating whether enough data has been specified</returns>
		public override string ToString()
		{
			if (this.IsEmpty)
				return string.Empty;

			// Falls back to the fixed "(Has Data)" label when the localized lookup yields null or
			// an empty string.
			string text = SR.GetString( "LD_HasData" );
			if (text != null && text.Length != 0)
				return text;

			return "(Has Data)";
		}

		#endregion //ToString
	}
}
