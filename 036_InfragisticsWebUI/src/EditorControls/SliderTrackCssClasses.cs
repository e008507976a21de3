#region Using directives

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.ListControls;
using System.Drawing.Design;
using System.Web.UI.WebControls;


#endregion Using directives

namespace Infragistics.Web.UI.EditorControls
{
    using Infragistics.Web.UI.Framework;
    using Infragistics.Web.UI;

	/// <summary>
	/// SliderCssClasses
	/// </summary>
	public class SliderTrackCssClasses
	{
		#region Private Members
		/// <summary>
		/// The ids run from "CS0" to "CS9" in order because Reset and IsEmpty rebuild them as "CS"
		/// plus an index below NumberOfProps; a new id must keep that pattern and raise the count.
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
		/// Must equal the number of CS ids above, here 10 for "CS0" through "CS9". A smaller value
		/// leaves the highest ids out of Reset and IsEmpty.
		/// </summary>
		private const int NumberOfProps = 10;
		/// <summary>
		/// Every value is stored on the owner; with no owner, getters return an empty string and
		/// setters drop the value.
		/// </summary>
		private SliderTrack _owner;
		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SliderTrackCssClasses"/> class.
		/// </summary>
		internal SliderTrackCssClasses( SliderTrack owner )
		{
			_owner = owner;
		}
		#endregion //Constructor

		#region Public Properties

		/// <summary>
		/// Gets/sets the css class used to render the slider. 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_CssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
			get
			{
				return this.GetValue(CssClassID);
			}
			set
			{
				this.SetValue(CssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class used to render the value fill. 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueFillCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ValueFillCssClass
		{
			get
			{
				return this.GetValue(ValueFillCssClassID);
			}
			set
			{
				this.SetValue(ValueFillCssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class used to render the secondary value fill. 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_SecondaryValueFillCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string SecondaryValueFillCssClass
		{
			get
			{
				return this.GetValue(SecondaryValueFillCssClassID);
			}
			set
			{
				this.SetValue(SecondaryValueFillCssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class applied to the margin for the slider track.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_MarginCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string MarginCssClass
		{
			get
			{
				return this.GetValue(MarginCssClassID);
			}
			set
			{
				this.SetValue(MarginCssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class used to render the hover state. 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_HoverCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string HoverCssClass
		{
			get
			{
				return this.GetValue(HoverCssClassID);
			}
			set
			{
				this.SetValue(HoverCssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class used to render the focus state. 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_FocusCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string FocusCssClass
		{
			get
			{
				return this.GetValue(FocusCssClassID);
			}
			set
			{
				this.SetValue(FocusCssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class used to render the state when the control is disabled. 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_DisabledCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DisabledCssClass
		{
			get
			{
				return this.GetValue(DisabledCssClassID);
			}
			set
			{
				this.SetValue(DisabledCssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class used on the left or top edge of the slider track 
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_LeftOrTopEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string LeftOrTopEdgeCssClass
		{
			get
			{
				return this.GetValue(LeftOrTopEdgeCssClassID);
			}
			set
			{
				this.SetValue(LeftOrTopEdgeCssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class used to for the value edge of the value fill.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_ValueEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ValueEdgeCssClass
		{
			get
			{
				return this.GetValue(ValueEdgeCssClassID);
			}
			set
			{
				this.SetValue(ValueEdgeCssClassID, value);
			}
		}

		/// <summary>
		/// Gets/sets the css class used on the right or bottom edge of the slider track.
		/// </summary>
		[LocalizedDescription("LD_SliderTrackCssClasses_P_RightOrBottomEdgeCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string RightOrBottomEdgeCssClass
		{
			get
			{
				return this.GetValue(RightOrBottomEdgeCssClassID);
			}
			set
			{
				this.SetValue(RightOrBottomEdgeCssClassID, value);
			}
		}

		#endregion //Public Properties

		#region Private Methods

		/// <summary>
		/// Returns string.Empty when there is no owner, so callers can read Length without a null
		/// check.
		/// </summary>
		internal string GetValue( string id )
		{
			if ( _owner != null)
			{				
				return _owner.GetSubValue(id);
			}
			
			return string.Empty;
		}

		/// <summary>
		/// Without an owner the value is dropped, and a later GetValue returns the empty string.
		/// </summary>
		internal void SetValue( string id, string val )
		{
			if ( _owner != null)
			{				
				_owner.SetSubValue(id, val);
			}
		}


		#endregion //Private Methods
        
		#region Behavior

		/// <summary>
		/// Resets the object.
		/// </summary>
		public void Reset() 
		{
			// With no owner, or when the owner reports that no data is possible, there is nothing
			// to clear.
			if ( this._owner == null || _owner.IsDataPossible == false)
			{
				return;
			}

			// Only non-empty values are cleared, so ids that were never set are not written as
			// empty strings.
			for (int i = 0; i < NumberOfProps; i++)
			{
				if (this.GetValue("CS" + i).Length > 0)
				{
					this.SetValue("CS" + i, string.Empty);
				}
			}

		}

		/// <summary>
		/// Gets whether the object was empty.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		internal bool IsEmpty
		{
			get 
			{
				// With no owner, or no data possible, the object counts as empty even though the
				// getters are never consulted.
				if ( this._owner == null || _owner.IsDataPossible == false)
				{
					return true;
				}

				// One non-empty class among the ten ids is enough to make the object non-empty.
				for (int i = 0; i < NumberOfProps; i++)
				{
					if (this.GetValue("CS" + i).Length > 0)
						return false;
				}

				return true;
			}
		}

		public override string ToString()
		{
			// An empty object shows as an empty string, for example in a property grid.
			if (this.IsEmpty)
				return string.Empty;

			string str = SR.GetString("LD_HasData");;

			// Falls back to the literal text when the localized resource is missing or empty.
			if (str != null && str.Length > 0)
			{
				return str;
			}

			return "(Has Data)";
		}

		#endregion //Behavior
	}
}
