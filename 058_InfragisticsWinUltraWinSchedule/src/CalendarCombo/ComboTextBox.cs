/*
 * Hosts text editing inside an UltraCalendarCombo and relays the box's input events to that combo.
 * Click, key, text-change, focus and mouse overrides call the combo's ForwardMessage; mouse
 * coordinates are first translated into the combo's client space. WndProc swallows some mouse-down
 * and context-menu messages, depending on focus, drop-down state and menu settings.
 * PreProcessMessage intercepts Tab, Enter, Escape, Up, Down and F4 key-downs, rebuilds them with
 * the current modifiers, and hands them to the combo before the text box handles them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>
	/// <b>Note - this class is no longer functional and should not be used in your code.
	/// The UltraCalendarCombo no longer relies on this functionality and can be safely removed.</b>
	/// </summary>
    [ToolboxItem(false)]
    [Obsolete("This class is no longer used. The UltraCalendarCombo now utilizes an EditorWithText to manage editing the value.")]
	public class ComboTextBox : TextBox
	{
        // Constants for virtual keys and window messages used
        private const int VK_F4            = 0x73;   //  = 115
        /// <summary>
        /// Virtual-key codes are compared with a key message's WParam in PreProcessMessage; the WM_
        /// values are compared with Message.Msg in WndProc and PreProcessMessage.
        /// </summary>
        private const int VK_TAB           = 0x09;   //  = 9
        private const int VK_PRIOR         = 0x21;
        private const int VK_NEXT          = 0x22;
        private const int VK_END           = 0x23;
        private const int VK_HOME          = 0x24;
        private const int VK_UP            = 0x26;
        private const int VK_DOWN          = 0x28;
        private const int VK_ESCAPE        = 0x1B;   //  = 27
        private const int WM_KEYDOWN       = 0x0100; //  = 256
        private const int WM_KEYUP         = 0x0101; //  = 257
        private const int WM_CHAR          = 0x0102; //  = 258
        private const int WM_LBUTTONDOWN   = 0x0201; //  = 513
        private const int WM_RBUTTONDOWN   = 0x0204; //  = 516
        private const int VK_LEFT          = 0x25;
        private const int VK_RIGHT         = 0x27;
        private const int VK_ENTER         = 0x0D;
        private const int WM_CONTEXTMENU   = 0x007B; //  = 123

        /// <summary>
        /// Set once by the constructor and never reassigned, so every override can forward through
        /// it without a null check.
        /// </summary>
        private UltraCalendarCombo combo = null;

		internal ComboTextBox( UltraCalendarCombo combo )
		{
            // Every override dereferences the combo, so a null owner is rejected at construction
            // instead of failing on the first event.
            if (combo == null)
				throw new ArgumentNullException();

            this.combo = combo;
			
			// Borderless, fixed-size and single-line, the box is sized and framed by the combo
			// that owns it.
			this.AutoSize = false;
			this.BorderStyle = BorderStyle.None;
			this.HideSelection = true;
			this.MaxLength = 0;
			this.Multiline = false;
			// With TabStop off, tab navigation skips this inner box.
			this.TabStop = false;
		}

        // The messages received by this text box are forwarded to the combo.
        #region Overrides

        #region OnClick

        protected override void OnClick(EventArgs e)
        {
            // The base handler runs first, so the text box's own Click subscribers fire before the
            // combo is told.
            base.OnClick(e);

            this.combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.Click, e);
        }

        #endregion //OnClick

        #region OnDoubleClick

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            this.combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.DoubleClick, e);
        }

        #endregion //OnDoubleClick

        #region OnKeyDown

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The combo gets the key before base.OnKeyDown raises this box's own KeyDown event,
            // the reverse of the order used for clicks.
            this.combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.KeyDown, e);

            base.OnKeyDown(e);
        }

        #endregion //OnKeyDown

        #region OnKeyPress

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
			// Forwarded before base.OnKeyPress, like KeyDown, so the combo sees the character
			// first.
			this.combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.KeyPress, e);
			base.OnKeyPress(e);
		}

        #endregion //OnKeyPress

        #region OnKeyUp

        protected override void OnKeyUp(KeyEventArgs e)
        {
			this.combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.KeyUp, e);
			base.OnKeyUp(e);
		}

        #endregion //OnKeyUp

        #region OnTextChanged

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // The combo is notified only after the text box's own TextChanged subscribers have
            // run.
            this.combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.TextChanged, e);
        }

        #endregion //OnTextChanged

        #region OnMouseDown

        protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			
            // Mouse events are rebuilt in combo coordinates, because the combo reads locations
            // relative to itself, not to this child box.
            combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.MouseDown, 
                this.ConvertTextMouseArgsToCombo(e));
		}

        #endregion //OnMouseDown

        #region OnMouseHover

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.MouseHover, e);
		}

        #endregion //OnMouseHover

        #region OnMouseMove

        protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

            combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.MouseMove, 
                this.ConvertTextMouseArgsToCombo(e));
		}

        #endregion //OnMouseMove

        #region OnMouseUp

        protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			
            combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.MouseUp, 
                this.ConvertTextMouseArgsToCombo(e));
		}

        #endregion //OnMouseUp

        #region OnMouseWheel

        protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel (e);
			
            combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.MouseWheel, 
                this.ConvertTextMouseArgsToCombo(e));
		}

        #endregion //OnMouseWheel
        
        #region OnGotFocus

        protected override void OnGotFocus(EventArgs e)
        {
			base.OnGotFocus (e);
			
            // Selecting all text on focus means the first typed character replaces the whole
            // value.
            this.SelectAll();

            // The combo is repainted so its drawing catches up with the focus change.
            if (this.combo != null)
                this.combo.Invalidate();
        }

        #endregion //OnGotFocus
        
        #endregion //Overrides
        
        #region WndProc (Overridden)
        
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name="FullTrust")]
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name="FullTrust")]
        protected override void WndProc(ref Message msg)
        {
            // Any exception from these checks is swallowed, and the message still falls through to
            // base.WndProc below.
            try
            {
                switch(msg.Msg)
                {
                    // Returning here skips base.WndProc, so no menu appears unless the combo
                    // allows the edit menu or one is assigned.
                    case WM_CONTEXTMENU:
                        // Don't show the context menu if the combo doesn't use the edit context menu
                        // and no context menu was assigned
                        if (!this.combo.UseEditContextMenu && this.ContextMenu == null)
                            return;

                        break;

                    // Both left and right button presses get the same treatment.
                    case WM_LBUTTONDOWN:
                    case WM_RBUTTONDOWN:
                        // We should only do this when the control is inactive (doesn't have focus)
						//
						if (!this.Focused && !this.combo.DroppedDown)
						{
                            // The first click on an unfocused, closed combo only moves focus into
                            // this box.
                            ScheduleUtilities.FocusIGControl(this);

						    // Returning skips base.WndProc, so this click does not also place the
						    // caret or change the selection.
						    return;
						}

                        break;
                }
            }
            catch
            {
            }

            base.WndProc (ref msg);
        }

        #endregion //WndProc (Overridden)
		
		#region PreProcessMessage (Overridden)
		
        // Forwards the keys that should be handled by the combo.
        // 
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
        public override bool PreProcessMessage(ref Message msg)
        {
            // No need to handle the other filtered messages because we will never receive:
            //
            // 1) WM_CHAR –Not generated through the PreProcessMessage method
            // 2) WM_KEYUP – Handled by base implementation of UIElement.PreProcessMessage
            //
            if (msg.Msg == WM_KEYDOWN)
            {
                // Filled in by the mapping switch below, which returns on any code it cannot map.
                Keys keyData;

                switch ((int)msg.WParam)
                {
                    // Tab is claimed only when the UI window permission can be demanded
                    // successfully.
                    case VK_TAB:
                    {
                        // In medium trust, this should not be allowed
                        try
                        {
                            UIPermission UIPermission = new UIPermission(UIPermissionWindow.AllWindows);

                            if (Utilities.CanAssert)
                                UIPermission.Assert();

                            // If the demand fails, the catch returns false, so Tab is left to
                            // normal processing.
                            UIPermission.Demand();
                        }
                        catch (System.Security.SecurityException)
                        {
                            return false;
                        }
                    }
                        break;

                    case VK_ENTER:
                    case VK_ESCAPE:
                    case VK_UP:
                    case VK_DOWN:
                    case VK_F4:
                        break;

                    // Any other key returns false without calling the base, so only the listed
                    // keys are forwarded.
                    default:
                        return false;
                }

                // Convert system keys to Keys enumerator values
                switch ((int)msg.WParam)
                {
                    // This maps the virtual-key code to a Keys value; the default branch returns
                    // false so an unmapped code is never forwarded.
                    case VK_HOME: keyData = Keys.Home; break;
                    case VK_END: keyData = Keys.End; break;
                    case VK_UP: keyData = Keys.Up; break;
                    case VK_DOWN: keyData = Keys.Down; break;
                    case VK_LEFT: keyData = Keys.Left; break;
                    case VK_RIGHT: keyData = Keys.Right; break;
                    case VK_ESCAPE: keyData = Keys.Escape; break;
                    case VK_F4: keyData = Keys.F4; break;
                    case VK_TAB: keyData = Keys.Tab; break;
                    case VK_ENTER: keyData = Keys.Return; break;
                    default:
                        Debug.Fail("Invalid key in EditBoxBase.PreProcessMessage.");
                        return false;
                }

                // Add modifier keys to Keys enumerator value
                keyData |= Control.ModifierKeys;

                // For example, Shift+Tab gives Keys.Tab | Keys.Shift, because the modifier state
                // is read at this moment, not from the message.
                KeyEventArgs keysEventArgs = new KeyEventArgs(keyData);

                // Only a KeyDown is forwarded; the text box itself never sees this key.
                this.combo.ForwardMessage(UltraCalendarCombo.ForwardableMessages.KeyDown, keysEventArgs);
                // Returning true marks the message as handled, so it is not dispatched to the text
                // box.
                return true;
            }
            else
                return base.PreProcessMessage(ref msg);
        }

		#endregion // PreProcessMessage (Overridden)

		#region IsInputKey (Overridden)
		
        // We need this to notify the container that we DO want to process arrow keys, f4, tab and return.
        // Otherwise ProcessDialogKey won't get called with these keys.
		//
		protected override bool IsInputKey(Keys keyData)
		{
			// check for arrow keys
			if ((keyData & Keys.Up) == Keys.Up)
				return true;
			if ((keyData & Keys.Down) == Keys.Down)
				return true;
			if ((keyData & Keys.Left) == Keys.Left)
				return true;
			if ((keyData & Keys.Right) == Keys.Right)
				return true;

			if ((keyData & Keys.F4) == Keys.F4)
				return true;

            // The checks are bitwise, so modifiers do not block a match; for example, Return|Shift
            // masked with Return still equals Return and returns true.
            if ((keyData & Keys.Return) == Keys.Return)
                return true;

            if ((keyData & Keys.Tab) == Keys.Tab)
                return true;
            
			// Keys not matched above fall back to the TextBox default.
			return base.IsInputKey (keyData);
		}

		#endregion // IsInputKey (Overridden)

        #region ConvertTextMouseArgsToCombo

        private MouseEventArgs ConvertTextMouseArgsToCombo(MouseEventArgs e)
        {
            // The point is in this box's client coordinates, as the mouse event supplied it.
            Point newLocation = new Point(e.X, e.Y);
            newLocation = this.PointToScreen(newLocation);
            // Going through screen coordinates converts between the two client spaces. For
            // example, if the box sits at (3,2) inside the combo, (10,5) becomes (13,7).
            newLocation = this.combo.PointToClient(newLocation);

            // Button, click count and wheel delta are copied unchanged; only the location is
            // moved.
            return new MouseEventArgs(e.Button, e.Clicks, newLocation.X, newLocation.Y, e.Delta);
        }

        #endregion //ConvertTextMouseArgsToCombo
    }
}
