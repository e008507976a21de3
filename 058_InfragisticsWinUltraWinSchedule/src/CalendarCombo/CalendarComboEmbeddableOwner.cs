using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.AppStyling;
using System.ComponentModel;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	# region CalendarComboEmbeddableOwner

	/// <summary>
	/// Defines the embeddable owner for the <see cref="UltraCalendarCombo"/> control
	/// </summary>
	public class CalendarComboEmbeddableOwner : EmbeddableEditorOwnerBase
	{
		# region Private Members
		/// <summary>
		/// Private member holding the reference to the parent calendar combo
		/// </summary>
		protected UltraCalendarCombo control = null; 

		/// <summary>
		/// Reference to the CalendarCom embeddable editor.
		/// </summary>
		protected CalendarComboEditor embeddableEditor = null;
		# endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="control"><see cref="UltraCalendarCombo"/> control that this owner serves.</param>
		public CalendarComboEmbeddableOwner( UltraCalendarCombo control )
		{
			// Null check on the control.
			//
			if ( null == control )
				throw new ArgumentException( SR.GetString( "LE_V2_Exception_133" ) );

			// The editor is read from the control once here; if the control's editor is not a
			// CalendarComboEditor the field is null.
			this.control = control;

			// Cached at construction, so replacing the control's editor afterwards is not
			// reflected in this field.
			this.embeddableEditor = this.control.Editor as CalendarComboEditor;
		}

		# region Public Methods
		/// <summary>
		/// Overriden. Returns the data type for editor's intrinsic type. 
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>Type: Typeof(object).</returns>
		public override Type GetDataType( object ownerContext )
		{
			return typeof( object );
		}

		/// <summary>
		/// Overriden. Returns the control if any that serves the specified context.
		/// Returns null if there is no control that serves the specified owner context.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>Control that serves the specified context. Returns null if there 
		/// is no control that serves the specified owner context.</returns>
		public override Control GetControl( object ownerContext )
		{
			return this.control;
		}

		/// <summary>
		/// Returns the format and formating provider for blurred edit elements.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <param name="format">Formating that should be applied to sub object (day, month and 
		/// year elements when not in edit mode.</param>
		/// <param name="provider">Formatting provider used when formatting. Can be null reference.</param>
		public override void GetFormatInfo( object ownerContext, out string format, out IFormatProvider provider )
		{
			// The format and the resolved date format info both come from the control.
			format = this.control.Format;
			provider = this.control.DateTimeFormatInfoResolved;
		}

		/// <summary>
		/// Overriden. Returns the current value of the control. 
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>Value held by the control.</returns>
		public override object GetValue( object ownerContext )
		{
			return this.control.Value;
		}

		/// <summary>
		/// Overriden. Returns if day/month/year elements should be enabled. 
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>True if the editor should be enabled.</returns>
		public override bool IsEnabled( object ownerContext )
		{
			return this.control.Enabled;
		}

		/// <summary>
		/// Overriden. Returns whether to allow null values. 
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>True if the date element or entire control is nullable.</returns>
		public override bool IsNullable( object ownerContext )
		{
			return this.control.AllowNull;
		}

		/// <summary>
		/// Overriden. Returns null text to use for the null year, day, month or 
		/// aggregate display text.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <param name="nullText">Text to use as the null text.</param>
		/// <returns>True if there is null text.</returns>
		public override bool GetNullText( object ownerContext, out string nullText )
		{
			// Always returns true, so the NullDateLabel is used even when it is empty.
			nullText = this.control.NullDateLabel;

			return true;
		}

		/// <summary>
		/// Resolves instances of Appearances based on the given area.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <param name="appearance">AppearanceData class object that stores the
		/// resolved appearances</param>
		/// <param name="requestedProps">Instance of the AppearancePropFlags enum</param>
		/// <param name="area">Indicates what area the appearance has to be resolved for
		/// this can be Text, DisabledText etc.</param>
		/// <param name="hotTracking">Indicates if the element is hottracked.</param>
		/// <param name="customArea">Specific sub element of the Editor element for which to resolve the appearance.</param>
		/// <returns>True if appearance could be resolved.</returns>
		public override bool ResolveAppearance( object ownerContext, ref AppearanceData appearance,
			ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea )
		{
			bool retVal = false;

			// If the 'area' is the custom date button area then resolve the date button's 
			// appearance by calling the control method.
			//
			if ( EmbeddableEditorArea.Custom == area && null != customArea && "DateButton".Equals( customArea ) )
			{
				// The date button area is matched exactly by the "DateButton" name and reported as
				// resolved in every case.
				this.control.ResolveDateButtonAppearace( ref appearance, ref requestedProps );
				
				retVal = true;
			}
			// For text and disabled text area, call the control's ResolveAppearance method which
			// will eventually call into us (CalendarComboEmbeddableOwner) to resolve the appearance
			// via the editor.
			//
			else if ( EmbeddableEditorArea.Text == area || EmbeddableEditorArea.DisabledText == area )
			{
				// Text and disabled text go to the control's resolution; every other area returns
				// false so the caller applies its own defaults.
				this.control.ResolveAppearance( ref appearance, ref requestedProps );
				retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// Determines if the editor should draw its own focus indicator.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>True if the editor should draw its own focus indicator.</returns>
		public override bool ShouldDrawFocus( object ownerContext )
		{
			// The element never draws its own focus rectangle.
			return false;
		}

		/// <summary>
		/// Returns the embeddable element of the <see cref="UltraCalendarCombo"/> control.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>The embeddable element found under the control's main element, or null
		/// if there is none.</returns>
		public override EmbeddableUIElementBase GetEditorElement( object ownerContext )
		{
			// Simply return the main element.
			//
			Infragistics.Win.UIElement mainElement = ( ( IUltraControlElement )this.control ).MainUIElement;
			// Null until the control has created its main element.
			if ( null == mainElement )
				return null;

			// Returns the first embeddable descendant found under the main element.
			return mainElement.GetDescendant( typeof( EmbeddableUIElementBase ) ) as EmbeddableUIElementBase;
		}

		/// <summary>
		/// Overriden. Returns the maximum value specified in the editor. Returns null if there is 
		/// no max value specified.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>Maximum value specified in the editor or null reference if there is no max 
		/// value specified.</returns>
		public override object GetMaxValue( object ownerContext )
		{
			return this.control.CalendarInfo.MaxDate;
		}

		/// <summary>
		/// Overriden. Returns the minimum value specified in the editor. Returns null if there is 
		/// no min value specified.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>Minimum value specified in the editor or null reference if there is no min 
		/// value specified.</returns>
		public override object GetMinValue( object ownerContext )
		{
			return this.control.CalendarInfo.MinDate;
		}

		/// <summary>
		/// Overriden. Determines if the editor is readonly.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>True if the editor should not allow editing.</returns>
		public override bool IsReadOnly( object ownerContext )
		{
			return this.control.ReadOnly;
		}

		/// <summary>
		/// Querys the editor for its border style.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <param name="borderStyle">Default border style to use for elements.</param>
		/// <returns>Returns true if owner provided a custom border style.</returns>
		public override bool GetBorderStyle( object ownerContext, out UIElementBorderStyle borderStyle )
		{
			// SSP 4/14/06 BR11305 - Optimizations
			// 
			borderStyle = this.control.BorderStyleResolved;
			return true;
		}

		/// <summary>
		/// Returns offset of the drop down list relative to the edit window element.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>Offset of the dropdown element relative to the edit element window.</returns>
		public override Size GetDropDownListOffset( object ownerContext )
		{
			Size offsetSize = Size.Empty;

			// The drop-down is offset by the right and bottom border widths so it lines up with
			// the outside of the border.
			UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths( this.control.BorderStyleResolved, Border3DSide.All );
			offsetSize.Width = borderWidths.Right;
			offsetSize.Height = borderWidths.Bottom;

			return offsetSize;
		}

		/// <summary>
		/// Returns true if in design mode
		/// </summary>
		public override bool DesignMode
		{
			get
			{
				return this.control.IsDesignMode;
			}
		}

		/// <summary>
		/// Overriden. Returns the display style for the editor.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>The display style for the editor.</returns>
		public override EmbeddableElementDisplayStyle GetDisplayStyle( object ownerContext )
		{
			// Only three view styles map to Office-like display styles; every other view style
			// draws as Standard.
			ViewStyle viewStyle = control.ViewStyleResolved;

			if ( viewStyle == ViewStyle.Office2003 )
				return EmbeddableElementDisplayStyle.Office2003;
			else if ( viewStyle == ViewStyle.VisualStudio2005 )
				return EmbeddableElementDisplayStyle.VisualStudio2005;
			else if ( viewStyle == ViewStyle.Office2007 )
                return EmbeddableElementDisplayStyle.Office2007;

			return EmbeddableElementDisplayStyle.Standard;
		}

		/// <summary>
		/// Returns an indication of whether the control should draw as active. Should return 
		/// 0 if the control should act normally, 1 if it should act as if it is active and 2 
		/// if it should act as if it is inactive.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>Returns an indication of whether the control should draw as active. Should return 
		/// 0 if the control should act normally, 1 if it should act as if it is active and 2 
		/// if it should act as if it is inactive.</returns>
		public override DefaultableBoolean DrawAsActive( object ownerContext )
		{
			// In the standard view style the control acts normally.
			//
			if ( this.GetDisplayStyle( ownerContext ) == EmbeddableElementDisplayStyle.Standard )
				return DefaultableBoolean.Default;

			// Design mode or focus forces the active look; this check comes before the active-form
			// test, which it overrides.
			if ( this.DesignMode || this.control.IsFocused )
				return DefaultableBoolean.True;

			// If the the parent control is not on the form that's currently active then
			// draw the embeddable UI element as if it's not active.
			//
			if ( !Utilities.IsControlOnActiveForm( this.control ) )
				return DefaultableBoolean.False;

			return DefaultableBoolean.Default;
		}

		/// <summary>
		/// Determines if the editor should enter edit mode when clicked on.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>Determines if the editor should enter edit mode when clicked on.</returns>
		public override bool EnterEditModeOnClick( object ownerContext )
		{
			// Always true, so a left click with the control enabled always tries to enter edit
			// mode.
			return true;
		}

		/// <summary>
		/// Queries the editor for its preferred button style.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <param name="buttonStyle">Suggested style for the drop down button.</param>
		/// <returns>True if the editor supports a drop down button.</returns>
		public override bool GetButtonStyle( object ownerContext, out UIElementButtonStyle buttonStyle )
		{
			// A Default result means no explicit button style was set, and false is returned so
			// the caller uses its own.
			buttonStyle = this.control.GetResolvedButtonStyle( UIElementButtonStyle.Default, null );

			if ( buttonStyle == UIElementButtonStyle.Default )
				return false;

			return true;
		}

        /// <summary>
        /// Called by the parent embeddable UIElement to determine if the element is
        /// mapping to this keystroke.
        /// </summary>
        public override bool IsKeyMapped( Keys keyData, EmbeddableUIElementBase element )
        {
			// Tab and Shift+Tab are always reported as mapped; other keys are decided by the
			// control.
			if ( Keys.Tab == keyData || ( Keys.Shift | Keys.Tab ) == keyData )
				return true;

            return this.control.InternalIsInputKey( keyData );
        }

        /// <summary>
		/// Overriden. Returns the editor used by the owner.
        /// </summary>
        /// <param name="ownerContext">Owner context for the editor.</param>
        /// <returns>The editor of the control.</returns>
        public override EmbeddableEditorBase GetEditor( object ownerContext )
        {
			return this.control.Editor;
        }

		/// <summary>
		/// Returns a reference to the external context, if any, associated with the embedded UIElement
		/// whose owner context is specified. External context is used when the embedded UIElement is
		/// serving multiple controls with one ElementOwner, e.g. UltraGrid and UltraCalendarCombo.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>The control that this owner serves.</returns>
		public override object GetExternalContext( object ownerContext )
		{
			// The control itself is the external context for every owner context.
			return this.control;
		}

		/// <summary>
		/// Returns the ink button setting of the control, or the base setting if the control
		/// uses the default.
		/// </summary>
		/// <param name="ownerContext">Owner context for the editor.</param>
		/// <returns>The ink button setting to use.</returns>
		public override ShowInkButton GetShowInkButton( object ownerContext )
		{
			// Only a non-default setting on the control overrides the base behaviour.
			if ( ShowInkButton.Default != this.control.ShowInkButton )
				return this.control.ShowInkButton;

			return base.GetShowInkButton( ownerContext );
		}

		# endregion
	}
	# endregion // CalendarComboEmbeddableOwner
}
