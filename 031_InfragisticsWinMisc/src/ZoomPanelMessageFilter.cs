using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc.CommonControls;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// A message filter that intercepts messege that are related to mouse actions. We need message filter as such 
    /// messages may not make it to UltraZoomPanel because it is not a scrollable control.
    /// </summary>
    internal class ZoomPanelMessageFilter : IMessageFilter
    {
        #region Instance

        // implementation of singleton
        private static volatile ZoomPanelMessageFilter instance = null;
        /// <summary>
        /// This is the lock used for double-checked creation of the single instance. Because the
        /// instance field is volatile, the unlocked read is valid.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// This counts the panels with a live handle. The filter is registered when the count goes
        /// from 0 to 1 and unregistered when it returns to 0.
        /// </summary>
        private int numberOfPanels;
        /// <summary>
        /// This flag becomes false for good after the first SecurityException. From then on,
        /// Install and Remove do nothing.
        /// </summary>
        private bool isFullTrust = true;

        private ZoomPanelMessageFilter()
        { }

        public static ZoomPanelMessageFilter Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new ZoomPanelMessageFilter();
                    }
                }

                return instance;
            }
        }

        #endregion //Instance

        #region HandleMessage
        private bool HandleMessage(ref Message m)
        {
            // The mask keeps two modifier bits of wParam. Only the value marked MK_CONTROL passes,
            // so Ctrl combined with the other masked key is not intercepted.
            const int modkeys = 0x0C;
            //checking if it is a message that interest us
            bool isInterestedInMessage   = m.Msg == 0x020A /*WM_MOUSEWHEEL*/ || m.Msg == 0x0200 /*WM_MOUSEMOVE*/ || m.Msg == 0x0201 /*WM_LBUTTONDOWN*/ || m.Msg == 0x0202/*WM_LBUTTONUP*/;
            bool isCtrlKeyPressed        = ((int)m.WParam.ToInt64() & modkeys) == 0x8/*MK_CONTROL*/;
            // Short-circuit evaluation means that messages which are not of interest, or have no
            // Ctrl, never reach the lookup and post path.
            return (isInterestedInMessage && isCtrlKeyPressed && PostMessageIfNeeded(ref m) );
        } 
        #endregion HandleMessage

        #region PostMessageIfNeeded
        private bool PostMessageIfNeeded(ref Message m)
        {
            //get the handle for the hwnd from the message
            IntPtr hwnd = m.HWnd;
            //find the windows forms control for the handle
            Control ctrl = Control.FromHandle(hwnd);
            //is something go wrong and there is no corerponding control return false to let the message get the destination it was initially intended
            if (ctrl == null)
                return false;

            //there was a message from within the ultra zoom panel. This message will be sent later during 
            //the post messages process, so we need to reject the one that was just captured
            if (ctrl is UltraZoomPanel)
                return false;

            // Messages that already target a zoom panel or its client area pass through untouched.
            // This prevents a re-posted message from being captured again.
            UltraPanelClientArea ultraPanelClientArea = ctrl as UltraPanelClientArea;
            if (Utilities.GetParent(ultraPanelClientArea) is UltraZoomPanel)
                return false;

            short horizontal  = 0;
            short vertical= 0;
			// SplitInt32 uses a signed cast, so negative coordinates keep their sign.
			SplitInt32(m.LParam.ToInt32(), out vertical, out horizontal);
            //calculate the location coordinates of the received mouse event and store it in mpos variable
            Point mpos      = ctrl.Location;
            Point location  = new Point(mpos.X + horizontal, ctrl.Location.Y + vertical);
            //find the ultra zoom panel located on top of that parcticular control in hierarchy
            UltraZoomPanel parentUltraZoomPanel = GetParentUltraZoomPanel(Utilities.GetParent(ctrl), ref location);

            //If the appropriate ultra zoom panel is found
            if (parentUltraZoomPanel != null && ZoomPanelIsInteresetedInMessage(parentUltraZoomPanel, ref m))
            {
                //adjust the coordinates of the mouse event
                IntPtr lParam = m.LParam;
                // The coordinates are packed back into the low and high words. A negative X would
                // fill the high word through sign extension.
                m.LParam = new IntPtr(location.Y << 16 | location.X);
                //generate new message
                bool postResult = NativeWindowMethods.PostMessageApi(new HandleRef(parentUltraZoomPanel.ClientArea, parentUltraZoomPanel.ClientArea.Handle), m.Msg, m.WParam, m.LParam);
                //if the message cannot be posted then set the LParam to initial value
                if ( postResult == false)
                    m.LParam = lParam;
                // Returning true consumes the original message, because only the copy posted to
                // the panel's client area is delivered.
                return postResult;
            }
            //else let the message get the final destination it was initially intended
            else
                return false;
        }
        #endregion PostMessageIfNeeded

        #region GetParentUltraZoomPanel
        // This method was added for performance reasons. I could not find a way from within Control class to determine 
        // if contol is parented by a particular control type, so I added this method to traverse the parent controls till it 
        // finds the control wanted or null. The previous code took about three times more than this code. 
        private UltraZoomPanel GetParentUltraZoomPanel( Control targetControl, ref Point offset)
        {
            //keep searching while there are parents and return null if targetControl is null
            if (targetControl == null)
                return null;

            //return the ultra zoom panel if it is found
            UltraZoomPanel zoomPanel = targetControl as UltraZoomPanel;
            if (zoomPanel != null)
                return zoomPanel;

            // Each parent's location is added while the search climbs, so the point ends up in the
            // zoom panel's coordinates.
            offset.Offset(targetControl.Location);
            //get the next parent control to proceed with searching
            return GetParentUltraZoomPanel( Utilities.GetParent(targetControl), ref offset);
        }
	    #endregion GetParentUltraZoomPanel

        #region ZoomPanelIsInteresetedInMessage
        private bool ZoomPanelIsInteresetedInMessage(UltraZoomPanel zoomPanel, ref Message m)
        {
            ZoomPanelMessages interceptedMessages = zoomPanel.ZoomProperties.InterceptedMessages;
            // The wheel is checked against MouseWheelZoom. Every other message here, meaning move
            // and left button, counts as panning.
            bool isMouseZoomRelatedMessage = m.Msg == 0x020A /*WM_MOUSEWHEEL*/;
			
            if (isMouseZoomRelatedMessage)
                return (interceptedMessages & ZoomPanelMessages.MouseWheelZoom) != 0;
            else
                return (interceptedMessages & ZoomPanelMessages.MousePan) != 0;
        }
        #endregion ZoomPanelIsInteresetedInMessage

        #region SplitInt32
        private static void SplitInt32(int value, out short hiWord, out short loWord)
        {
            // Don't use Convert.ToInt16 because that method throws OverflowException
            // when the value is outside the range of Int16.
            loWord = (short)(value & 0xFFFF);
            // The value is masked and cast rather than converted, so values outside the range of
            // Int16 wrap instead of throwing.
            hiWord = (short)((value >> 16) & 0xFFFF);
        }
        #endregion SplitInt32
        
        #region Install
        // this method and the next one makes this message filtering implementation a singleton implementation
        // when there are several panels there are not several message filters, and separate panels deal with all of them
        // perfoemre counting internally. This helps save some deep strack calls for installing and removing message filters
        internal void Install()
        {
            // Once partial trust is detected, registration is never attempted again.
            if (!this.isFullTrust)
                return;

            if (this.numberOfPanels == 0)
            {
                try
                {
                    // Under partial trust AddMessageFilter against Application
                    // throws security exception, so instead we'll just not do that.
                    Utilities.AddMessageFilter(this);
                    // The counter is raised only after a successful registration, so a failed
                    // attempt leaves the count at 0.
                    this.numberOfPanels++;
                }
                catch (System.Security.SecurityException)
                {
                    // under partial trust bail out, and just flag that we're
                    // not full trust.
                    this.isFullTrust = false;
                }
            }
            else
            {
                this.numberOfPanels++;
            }
        }
        #endregion // Install

        #region Remove
        // this method and the previous one makes this message filtering implementation a singleton implementation
        // when there are several panels there are not several message filters, and separate panels deal with all of them
        // perfoemre counting internally. This helps save some deep strack calls for installing and removing message filters
        internal void Remove()
        {
            if (!this.isFullTrust)
                return;

            // This must pair with Install. An extra call would drive the count below zero, and the
            // filter would then never be unregistered.
            this.numberOfPanels--;
            if (this.numberOfPanels == 0)
                Utilities.RemoveMessageFilter(this);
        }
        #endregion // Remove

        #region PreFilterMessage
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            return this.HandleMessage(ref m);
        }
        #endregion PreFilterMessage
    }
}
