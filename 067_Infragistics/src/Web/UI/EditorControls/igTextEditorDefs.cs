using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing.Design;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Providers;
using Infragistics.Shared;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// A class used to specify the css classes to apply to a <see cref="SliderTrack" /> of the Slider control.
    /// </summary>
    public class SliderTrackCssClasses
    {
        /// <summary>
        /// These IDs must keep the form "CS" followed by a single digit, because Reset and IsEmpty
        /// rebuild the keys as "CS" + index instead of using these constants.
        /// </summary>
        private const string CssClassID =					"CS0";
        private const string ValueFillCssClassID =          "CS1";
        private const string SecondaryValueFillCssClassID = "CS2";
        private const string MarginCssClassID =				"CS3";
        private const string HoverCssClassID =				"CS4";
        private const string FocusCssClassID =				"CS5";
        private const string DisabledCssClassID =			"CS6";
        private const string LeftOrTopEdgeCssClassID =      "CS7";
        private const string RightOrBottomEdgeCssClassID =  "CS8";
        private const string ValueEdgeCssClassID =          "CS9";

        /// <summary>
        /// Must equal the number of CS IDs above. Reset and IsEmpty walk indexes 0 to NumberOfProps
        /// - 1, so an eleventh class added without raising this would never be cleared or counted.
        /// </summary>
        private const int NumberOfProps = 10;

        /// <summary>
        /// Every value is stored on the owning track through GetSubValue/SetSubValue; this object
        /// holds no values of its own.
        /// </summary>
        private SliderTrack _owner;

        internal SliderTrackCssClasses(SliderTrack owner)
        {
            // The owner may be null. In that case reads return an empty string and writes are
            // dropped.
            _owner = owner;
        }



        /// <summary>
        /// Gets or sets the css class to apply in the normal state. For the main track of the Slider this will be the background image that will be used for the whole track.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_CssClass")]              
        public string CssClass
        {
            get
            {
                return this.GetValue(
                    CssClassID
                );
            }
            set
            {
                this.SetValue(
                    CssClassID,
                    value
                );
            }
        }


        /// <summary>
        /// Gets or sets the css class to apply onto the value fill of the defined region. For the main track of the Slider this will set the css class of the fill element in the normal state.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_ValueFillCssClass")]              
        public string ValueFillCssClass
        {
            get
            {
                return this.GetValue(
                    ValueFillCssClassID
                );
            }
            set
            {
                this.SetValue(
                    ValueFillCssClassID,
                    value
                );
            }
        }

        /// <summary>
        /// Gets or sets the css class to apply onto the secondary value fill of the defined region. For the main track of the Slider this will set the css class of the secondary fill element in the normal state. This css class would only be applied when using a range slider.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_SecondaryValueFillCssClass")]              
        public string SecondaryValueFillCssClass
        {
            get
            {
                return this.GetValue(
                    SecondaryValueFillCssClassID
                );
            }
            set
            {
                this.SetValue(
                    SecondaryValueFillCssClassID,
                    value
                );
            }
        }

        // The margin is only relevant in Horizontal orientation
        /// <summary>
        /// Gets or sets the css class to apply onto the upper/lower margin extensions of the slider track. For the main track of the slider, these are located above and below the track anywhere where there is room between it and the thumb. For the interval slider tracks, these are located on the upper and lower edges of the box. These css classes only apply to sliders that are rendered in the horizontal orientation.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_MarginCssClass")]              
        public string MarginCssClass
        {
            get
            {
                return this.GetValue(
                    MarginCssClassID
                );
            }
            set
            {
                this.SetValue(
                    MarginCssClassID,
                    value
                );
            }
        }



        /// <summary>
        /// Gets or sets the css class to apply in the hover state. 
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_HoverCssClass")]     
        public string HoverCssClass
        {
            get
            {
                return this.GetValue(
                    HoverCssClassID
                );
            }
            set
            {
                this.SetValue(
                    HoverCssClassID,
                    value
                );
            }
        }

        /// <summary>
        /// Gets or sets the css class to apply in the focus state.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_FocusCssClass")]              
        public string FocusCssClass
        {
            get
            {
                return this.GetValue(
                    FocusCssClassID
                );
            }
            set
            {
                this.SetValue(
                    FocusCssClassID,
                    value
                );
            }
        }

        /// <summary>
        /// Gets or sets the css class to apply in the disabled state.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_DisabledCssClass")]              
        public string DisabledCssClass
        {
            get
            {
                return this.GetValue(
                    DisabledCssClassID
                );
            }
            set
            {
                this.SetValue(
                    DisabledCssClassID,
                    value
                );
            }
        }

        /// <summary>
        /// Gets or sets the css class to apply to the left or top edge element of the slider track. For the main track of the slider, this will be the css class for the edge of the track that is closest to the minimum of the slider. For the interval tracks this will be the css class for the left/top edge of the box track.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_LeftOrTopEdgeCssClass")]              
        public string LeftOrTopEdgeCssClass
        {
            get
            {
                return this.GetValue(
                    LeftOrTopEdgeCssClassID
                );
            }
            set
            {
                this.SetValue(
                    LeftOrTopEdgeCssClassID,
                    value
                );
            }
        }

        /// <summary>
        /// Gets or sets the css class to apply to the outside edge element of the value fill. For the main track of the Slider this will be the css class of the off bar that is on the outer side of the value fill in the left-to-right orientation. This css class would only be applied when using a range slider.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_ValueEdgeCssClass")]              
        public string ValueEdgeCssClass
        {
            get
            {
                return this.GetValue(
                    ValueEdgeCssClassID
                );
            }
            set
            {
                this.SetValue(
                    ValueEdgeCssClassID,
                    value
                );
            }
        }

        /// <summary>
        /// Gets or sets the css class to apply to the right or bottom edge element of the slider track. For the main track of the slider, this will be the css class for the edge of the track that is closest to the maximum of the slider. For the interval tracks this will be the css class for the right/bottom edge of the box track.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_SliderTrackCssClasses_P_RightOrBottomEdgeCssClass")]              
        public string RightOrBottomEdgeCssClass
        {
            get
            {
                return this.GetValue(
                    RightOrBottomEdgeCssClassID
                );
            }
            set
            {
                this.SetValue(
                    RightOrBottomEdgeCssClassID,
                    value
                );
            }
        }

        /// <summary>
        /// With no owner, every property reads as an empty string, matching the DefaultValue("") on
        /// each property.
        /// </summary>
        internal string GetValue(string id) { 
            if (_owner != null) { 
                return _owner.GetSubValue(id);
            }
            return string.Empty;
        }

        /// <summary>
        /// A write with no owner is silently ignored, so a value set before an owner exists is
        /// lost.
        /// </summary>
        internal void SetValue(string id, string val) { 
            if (_owner != null) { 
                _owner.SetSubValue(id, val);
            }
        }

        /// <exclude/>
        public void Reset()
        {
            // Nothing is cleared when there is no owner or the owner cannot hold data yet.
            if ( this._owner == null || ! this._owner.IsDataPossible )
            {
                return;
            }

            // z runs from 0 to 9 and produces the keys "CS0" to "CS9".
            for( int z = 0 ; z < NumberOfProps; z++ )
            {
                // Don't clear out the value in the state unless it is necessary
                if( this.GetValue("CS" + z ).Length > 0 )
                {
                    // Only non-empty entries are overwritten, so a Reset on an untouched track
                    // writes nothing into the owner's state.
                    this.SetValue("CS" + z , String.Empty);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal bool IsEmpty
        {
            get
            {
                // No owner, or an owner that cannot hold data, counts as empty, just as in Reset.
                if ( this._owner == null || ! this._owner.IsDataPossible )
                {
                    return true;
                }

                // Returns false as soon as any one of the ten classes is non-empty. Only when all
                // ten are empty does this return true.
                for( int i = 0 ; i < NumberOfProps; i++ )
                {
                    if( this.GetValue("CS" + i).Length > 0 )
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <exclude/>
        public override string ToString()
        {
            // An empty object shows as an empty string, for example in a property grid.
            if( this.IsEmpty )
            {
                return String.Empty;
            }

            // The localized "has data" text is preferred. The literal below is used only when the
            // resource lookup yields null or empty.
            string sHasData = SR.GetString("LD_HasData");
            if ( ! String.IsNullOrEmpty( sHasData ) )
            {
                return sHasData;
            }

            return "(Has Data)"; // no need in L10N
        }


    } 
}

namespace Infragistics.Web.UI.EditorControls
{

    /// <exclude/> 
    internal class TextEditorAssemblyRef
    {
        /// <summary>
        /// Client-side type names, kept as plain strings so they can be emitted to the browser.
        /// </summary>
        internal const string TextEditorTypeName = "Infragistics.Web.UI.WebTextEditor";
        internal const string MaskEditorTypeName = "Infragistics.Web.UI.WebMaskEditor";
        internal const string DateTimeEditorTypeName = "Infragistics.Web.UI.WebDateTimeEditor";
        internal const string NumericEditorTypeName = "Infragistics.Web.UI.WebNumericEditor";
        internal const string CurrencyEditorTypeName = "Infragistics.Web.UI.WebCurrencyEditor";
        internal const string PercentEditorTypeName = "Infragistics.Web.UI.WebPercentEditor";
        internal const string DatePickerTypeName = "Infragistics.Web.UI.WebDatePicker";
        
        /// <summary>
        /// The script file name and the two resource folder names it is looked up under.
        /// </summary>
        internal const string TextEditorBehavior = "igTextEditor.js";
        internal const string TextEditorFolder = "Infragistics.Web.UI.EditorControls.WebTextEditor.js";
        internal const string TextEditorFolder_release = "Infragistics.Web.UI.EditorControls.WebTextEditor.js_obf";
    }
}
