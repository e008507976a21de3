using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinForm
{
	public partial class UltraFormManager : UltraComponentControlManagerBase, 
		Shared.IUltraLicensedComponent, 
		ISupportInitialize, 
		IToolbarsManager,
		IHandleUserPreferenceChanged
	{
        #region ResolveCaptionButtonAppearance
		/// <summary>
		/// Resolves one phase of a caption button's appearance by layering sources in precedence
		/// order: the app style role, the form style settings, then the built-in defaults. Each
		/// source fills only the properties still set in requestedProps, so whichever source runs
		/// first wins for a given property.
		/// </summary>
		private void ResolveCaptionButtonAppearancePhase( ref UltraFormManager.ResolveAppearancePhaseInfo phaseInfo,
			ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Optimization: Use this to cache off the order we need to process new role resolution.
			ResolutionOrderInfo resolutionOrder = this.ComponentRole.GetResolutionOrderInfo();
			// The phase supplies the role used for the form's style. The ToolOwner phase uses
			// OwnerUIRole instead for the background properties.
			UIRole formRole = phaseInfo.UIRole;

			// Do phase-specific logic.
			switch ( phaseInfo.Phase )
			{
				// The Initial and Final phases only apply the built-in defaults; no style role or
				// form settings are consulted.
				case AppearanceResolutionPhase.Initial:
					this.ResolveCaptionButtonAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );
					break;
				case AppearanceResolutionPhase.HotTrack:
					// Get the form's style's appearance if desired.
					if ( resolutionOrder.UseStyleBefore )
						formRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

					// Get the FormStyleSetting's CaptionButtonAppearancesCollection's appearance if set.
					if ( resolutionOrder.UseControlInfo && this.HasFormStyleSettings )
					{
						// A maximised MDI child gets its own collection in place of the regular
						// caption button appearances. The DefaultCaptionButtonsAppearances below
						// apply to both kinds of form.
						if ( phaseInfo.IsMaximizedMdiChild )
						{
							if ( this.FormStyleSettings.HasMaximizedMdiChildFormCaptionButtonsAppearances )
								this.FormStyleSettings.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance(
									phaseInfo.MenuId, AppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps );
						}
						else
						{
							if ( this.FormStyleSettings.HasCaptionButtonsAppearances )
								this.FormStyleSettings.CaptionButtonsAppearances.ResolveCaptionButtonAppearance(
									phaseInfo.MenuId, AppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps );
						}

						// Get the FormStyleSetting's DefaultCaptionButtonAppearancesCollection's appearance if set.
						if ( this.FormStyleSettings.HasDefaultCaptionButtonsAppearances )
							this.FormStyleSettings.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance( 
								phaseInfo.MenuId, AppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps );
					}

					// Get the form's style's appearance if desired.
					if ( resolutionOrder.UseStyleAfter )
						formRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.HotTracked );

					// Get the default appearances.
					this.ResolveCaptionButtonAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );
					break;
				case AppearanceResolutionPhase.Pressed:
					// Get the form's style's appearance if desired.
					if ( resolutionOrder.UseStyleBefore )
						formRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Pressed );

					// Get the FormStyleSetting's CaptionButtonAppearancesCollection's appearance if set.
					if ( resolutionOrder.UseControlInfo && this.HasFormStyleSettings )
					{
						// Same MDI-child split as in the HotTrack phase, with RoleState.Pressed
						// passed to the style role.
						if ( phaseInfo.IsMaximizedMdiChild )
						{
							if ( this.FormStyleSettings.HasMaximizedMdiChildFormCaptionButtonsAppearances )
								this.FormStyleSettings.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance(
									phaseInfo.MenuId, AppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps );
						}
						else
						{
							if ( this.FormStyleSettings.HasCaptionButtonsAppearances )
								this.FormStyleSettings.CaptionButtonsAppearances.ResolveCaptionButtonAppearance(
									phaseInfo.MenuId, AppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps );
						}

						// Get the FormStyleSetting's DefaultCaptionButtonAppearancesCollection's appearance if set.
						if ( this.FormStyleSettings.HasDefaultCaptionButtonsAppearances )
							this.FormStyleSettings.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance( 
								phaseInfo.MenuId, AppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps );
					}

					// Get the form's style's appearance if desired.
					if ( resolutionOrder.UseStyleAfter )
						formRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Pressed );

					// Get the default appearances.
					this.ResolveCaptionButtonAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );
					break;
				// The active role is resolved first, ahead of the defaults and normal-state
				// sources, so that when DrawAsActive is set its values take precedence. It is only
				// consulted when the resolution order uses the style at all.
				case AppearanceResolutionPhase.Tool:
					// Get the active role after the UIElement's appearances have been resolved so that the active
					// appearance takes precedence.
					if ( phaseInfo.DrawAsActive && ( resolutionOrder.UseStyleBefore || resolutionOrder.UseStyleAfter ) )
						formRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Active );

					// Unlike the other phases, here the defaults come before the style role and
					// the form style settings. For the properties the defaults set, that gives
					// them precedence over those sources.
					this.ResolveCaptionButtonAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );

					// Get the form's style's appearance if desired.
					if ( resolutionOrder.UseStyleBefore )
						formRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

					// Get the FormStyleSetting's CaptionButtonAppearancesCollection's appearance if set.
					if ( resolutionOrder.UseControlInfo && this.HasFormStyleSettings )
					{
						// Same MDI-child split again; the style role is resolved with
						// RoleState.Normal in this phase.
						if ( phaseInfo.IsMaximizedMdiChild )
						{
							if ( this.FormStyleSettings.HasMaximizedMdiChildFormCaptionButtonsAppearances )
								this.FormStyleSettings.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance( 
									phaseInfo.MenuId, AppearanceResolutionPhase.Tool, ref appearance, ref requestedProps );
						}
						else
						{
							if ( this.FormStyleSettings.HasCaptionButtonsAppearances )
								this.FormStyleSettings.CaptionButtonsAppearances.ResolveCaptionButtonAppearance( 
									phaseInfo.MenuId, AppearanceResolutionPhase.Tool, ref appearance, ref requestedProps );
						}

						// Get the FormStyleSetting's DefaultCaptionButtonAppearancesCollection's appearance if set.
						if ( this.FormStyleSettings.HasDefaultCaptionButtonsAppearances )
							this.FormStyleSettings.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance( 
								phaseInfo.MenuId, AppearanceResolutionPhase.Tool, ref appearance, ref requestedProps );
					}

					// Get the form's style's appearance if desired.
					if ( resolutionOrder.UseStyleAfter )
						formRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

					break;
				// The defaults run after the style role and before the owner role, so the owner
				// role only fills the properties that are still unresolved. Because the defaults
				// set background images, the owner role never supplies the background here.
				case AppearanceResolutionPhase.ToolOwner:

					// The ControlAppearance has already been resolved so we can simply pass in the resolved ControlAppearance.
					if ( resolutionOrder.UseStyleAfter )
						formRole.ResolveAppearance( ref appearance, ref requestedProps, RoleState.Normal );

					// The defaults are resolved after the control/form style role checks so that
					// the tool owner is resolved last, since background images are set by default.
					//
					this.ResolveCaptionButtonAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );

					// Only ignore the background properties set on the toolowner's 
					// appearance and resolve them on the owner's role.
					//
					const AppearancePropFlags ForceBgColorsFromRole = AppearancePropFlags.BackColor |
						AppearancePropFlags.ImageBackgroundOrigin | AppearancePropFlags.ImageBackgroundStyle |
						AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundAlpha |
						AppearancePropFlags.BackColorAlpha | AppearancePropFlags.BackColorDisabled |
						AppearancePropFlags.BackColor2 | AppearancePropFlags.BackColorDisabled2 |
						AppearancePropFlags.BackGradientStyle | AppearancePropFlags.BackHatchStyle |
						AppearancePropFlags.BackGradientAlignment |
						AppearancePropFlags.ImageBackgroundStretchMargins | AppearancePropFlags.ImageBackgroundDisabled;
					// Keep the background flags the caller asked for, then clear them so the owner
					// role below cannot supply background properties. After the owner role runs
					// they are put back, so a later phase can still fill them.
					AppearancePropFlags hasFlags = requestedProps & ForceBgColorsFromRole;
					requestedProps &= ~ForceBgColorsFromRole;

					// Get the form's style's appearance if desired.
					if (resolutionOrder.UseStyleBefore && phaseInfo.OwnerUIRole != null)
						phaseInfo.OwnerUIRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

					// Get the form's style's appearance if desired.
					if (resolutionOrder.UseStyleAfter && phaseInfo.OwnerUIRole != null)
						phaseInfo.OwnerUIRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);

					// Restore the background properties that were requested.
					//
					requestedProps |= hasFlags;

					break;
				// Whatever is still requested at this point gets its value from the defaults.
				case AppearanceResolutionPhase.Final:
					this.ResolveCaptionButtonAppearancePhaseDefaults( ref phaseInfo, ref appearance, ref requestedProps );
					break;
			}
		} 

        #endregion //ResolveCaptionButtonAppearance
    }
}
