/*
 * Shows one status message at a time (error, warning or success) inside a rounded panel with an
 * icon, a formatted link label and a tooltip. The constructor exposes the designer-created
 * controls through public properties, builds the three panel appearances and starts hidden. Each
 * Show method first moves itself onto the UI thread if needed, then swaps the appearance, link
 * colors, icon, label text and tooltip, makes the control visible and records the state in
 * WhatIsShown. Hide reverses the visibility and resets the state, and callers subscribe to link
 * clicks through LinkClickedEventAttach.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;

namespace Infragistics.Wrapper.Interface.UI.User_Controls
{
    public partial class MessagePanel : UserControl
    {
        
        #region Private delegates

        /// <summary>
        /// Matches the three-string signature of the Show methods so each can pass itself to Invoke
        /// and run again on the UI thread.
        /// </summary>
        private delegate void ShowMessageDelegate(string labelText, string toolTipCaption, string toolTipText);
        #endregion delegates --------------------------

        #region Public properties
        public UltraToolTipManager ToolTip { get; private set; }
        public UltraToolTipInfo ToolTipInfo { get; private set; }
        public UltraPanel Panel { get; private set; }
        public UltraFormattedLinkLabel LinkLabel { get; private set; }
        /// <summary>
        /// Holds the last state set by a Show method or Hide, and reads Hidden until one of them
        /// runs because Hidden is the enum's zero value.
        /// </summary>
        public MessagePanelState WhatIsShown { get; private set; }

        /// <summary>
        /// The values are distinct bit flags (1, 2, 4), but each Show method assigns exactly one of
        /// them.
        /// </summary>
        public enum MessagePanelState : int
        {
            Hidden = 0,
            Success = 1,
            Warning = 1 << 1,
            Error = 1 << 2
        }
        #endregion properties --------------------------

        #region Constructors and initializers

        public MessagePanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it reads ultraToolTipManager1 and
            // ultraFormattedLinkLabel1 and sets ToolTipInfo, which SetText later writes to.
            InitializeToolTips();
            ToolTip = ultraToolTipManager1;
            Panel = ultraPanel1;
            LinkLabel = ultraFormattedLinkLabel1;
            // Fills the appearance fields that the Show methods assign, so they must exist before
            // any Show call.
            InitializeUI();
            // The panel stays hidden until a Show method makes it visible.
            Visible = false;
        }

        /// <summary>
        /// Each call replaces the three appearance fields with new objects, and a Show method must
        /// run before the panel uses them. The warning colors match the panel appearance the
        /// designer sets at start-up.
        /// </summary>
        public void InitializeUI()
        {
            panelErrorAppearance                        = new       Infragistics.Win.Appearance();
            panelSuccessAppearance                      = new       Infragistics.Win.Appearance();
            panelWarningAppearance                      = new       Infragistics.Win.Appearance();

            panelErrorAppearance.BackColor              = Color.White;
            panelErrorAppearance.BackColor2             = Color.FromArgb(255, 246, 239);
            panelErrorAppearance.BackGradientStyle      = GradientStyle.Vertical;
            panelErrorAppearance.BorderColor            = Color.FromArgb(240, 11, 11);
            panelErrorAppearance.BorderColor2           = Color.FromArgb(180, 20, 20);

            panelSuccessAppearance.BackColor            = Color.White;
            panelSuccessAppearance.BackColor2           = Color.FromArgb(240, 255, 230);
            panelSuccessAppearance.BackGradientStyle    = GradientStyle.Vertical;
            panelSuccessAppearance.BorderColor          = Color.FromArgb(150, 200, 40);
            panelSuccessAppearance.BorderColor2         = Color.FromArgb(110, 145, 35);

            panelWarningAppearance.BackColor            = Color.White;
            panelWarningAppearance.BackColor2           = Color.AliceBlue;
            panelWarningAppearance.BackGradientStyle    = GradientStyle.Vertical;
            panelWarningAppearance.BorderColor          = Color.FromArgb(69, 201, 250);
            panelWarningAppearance.BorderColor2         = Color.FromArgb(41, 137, 177);
        }

        private void InitializeToolTips()
        {
            // Delays are in milliseconds: the tooltip appears after half a second and closes after
            // seven seconds.
            ultraToolTipManager1.InitialDelay   = 500;
            ultraToolTipManager1.AutoPopDelay   = 7000;
            ultraToolTipManager1.Enabled        = true;

            ultraToolTipManager1.ToolTipTitle   = "Internet connection not available!";
    
            // Fetches the per-control tooltip settings for the link label, whose text SetText
            // later replaces.
            ToolTipInfo                         = ultraToolTipManager1.GetUltraToolTip(ultraFormattedLinkLabel1);
            ToolTipInfo.ToolTipText             = "Can't download! Please restore internet connection and retry!";
        }
        #endregion initializers--------------------------

        #region Public functions

        public void ShowError(string labelText, string toolTipCaption, string toolTipText)
        {
            if (InvokeRequired)
            {
                // Invoke blocks until the UI thread has run ShowError with the same arguments, so
                // the else branch only ever runs on the UI thread.
                Invoke(new ShowMessageDelegate(ShowError), labelText, toolTipCaption, toolTipText);
            }
            else
            {
                ToolTip.ToolTipImage                    = ToolTipImage.Error;
                notificationIcon.Image                  = Infragistics.VSExtension.Resources.error;
                Panel.Appearance                        = panelErrorAppearance;
                // The same Appearance instance is assigned to both the panel and the tooltip, so a
                // change to one affects the other.
                ToolTip.Appearance                      = panelErrorAppearance;
                // The link colors repeat the error border colors, so normal and visited links use
                // the outer border color and hover uses the inner one.
                ultraFormattedLinkLabel1.LinkAppearance.
                                            ForeColor   = Color.FromArgb(240, 11, 11);
                ultraFormattedLinkLabel1.HotTrackLinkAppearance.
                                            ForeColor   = Color.FromArgb(180, 20, 20);
                ultraFormattedLinkLabel1.VisitedLinkAppearance.
                                            ForeColor   = Color.FromArgb(240, 11, 11);

                // Text is updated before the control becomes visible, so it first appears with the
                // new message.
                SetText(labelText, toolTipCaption, toolTipText);
                
                if (!Visible)
                    Visible                             = true;

                WhatIsShown                             = MessagePanelState.Error;
            }
        }

        public void ShowWarning(string labelText, string toolTipCaption, string toolTipText)
        {
            if (InvokeRequired)
            {
                Invoke(new ShowMessageDelegate(ShowWarning), labelText, toolTipCaption, toolTipText);
            }
            else
            {
                ToolTip.ToolTipImage                    = ToolTipImage.Warning;
                ToolTip.Appearance                      = panelWarningAppearance;
                // Uses the same thread handoff and styling order as ShowError, but with the
                // warning appearance, colors and icon.
                notificationIcon.Image                  = Infragistics.VSExtension.Resources.alert;
                Panel.Appearance                        = panelWarningAppearance;
                ultraFormattedLinkLabel1.LinkAppearance.
                                            ForeColor   = Color.FromArgb(69, 201, 250);
                ultraFormattedLinkLabel1.HotTrackLinkAppearance.
                                            ForeColor   = Color.FromArgb(41, 137, 177);
                ultraFormattedLinkLabel1.VisitedLinkAppearance.
                                            ForeColor   = Color.FromArgb(69, 201, 250);

                SetText(labelText, toolTipCaption, toolTipText);

                if (!Visible)
                    Visible                             = true;

                WhatIsShown                             = MessagePanelState.Warning;
            }
        }

        public void ShowSuccess(string labelText, string toolTipCaption, string toolTipText)
        {
            if (InvokeRequired)
            {
                Invoke(new ShowMessageDelegate(ShowSuccess), labelText, toolTipCaption, toolTipText);
            }
            else
            {
                // Uses the same thread handoff and styling order as ShowError, but with the
                // success appearance, colors and icon.
                ToolTip.ToolTipImage                    = ToolTipImage.Info;
                Panel.Appearance                        = panelSuccessAppearance;
                ToolTip.Appearance                      = panelSuccessAppearance;
                ultraFormattedLinkLabel1.LinkAppearance.
                                            ForeColor   = Color.FromArgb(150, 200, 40);
                ultraFormattedLinkLabel1.HotTrackLinkAppearance.
                                            ForeColor   = Color.FromArgb(110, 145, 35);
                ultraFormattedLinkLabel1.VisitedLinkAppearance.
                                            ForeColor   = Color.FromArgb(150, 200, 40);
                notificationIcon.Image                  = Infragistics.VSExtension.Resources.ok_green;

                SetText(labelText, toolTipCaption, toolTipText);

                if (!Visible)
                    Visible                             = true;

                WhatIsShown                             = MessagePanelState.Success;
            }
        }

        /// <summary>
        /// Anchor tags in labelText become clickable links on the label. ToolTipTitle is set on the
        /// manager, so every tooltip it shows uses it, while ToolTipText applies only to the link
        /// label.
        /// </summary>
        private void SetText(string labelText, string toolTipCaption, string toolTipText)
        {
            LinkLabel.Value = labelText;
            ToolTip.ToolTipTitle = toolTipCaption;
            ToolTipInfo.ToolTipText = toolTipText;
        }

        /// <summary>
        /// Like Hide, it hands itself to the UI thread through a MethodInvoker, but it leaves
        /// WhatIsShown unchanged.
        /// </summary>
        private void Show()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(Show));
            }
            else
            {
                Visible                                 = true;
            }
        }

        public void Hide()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(Hide));
            }
            else
            {
                Visible                                 = false;
                // Resets the state so callers reading WhatIsShown can see that no message is
                // displayed.
                WhatIsShown                             = MessagePanelState.Hidden;
            }
        }
        
        public void LinkClickedEventAttach(Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler linkClickedEventHandler)
        {
            // Each call adds another subscription, so passing the same handler twice makes it run
            // twice per click.
            this.ultraFormattedLinkLabel1.LinkClicked += linkClickedEventHandler;
        }

        /// <summary>
        /// Returns true if prospectiveHandler is among the delegates combined into
        /// destinationHandler. For example, if destinationHandler is A plus B and
        /// prospectiveHandler is B, the loop matches on its second pass and returns true. A null
        /// destinationHandler returns false.
        /// </summary>
        public bool IsEventHandlerRegistered(Delegate prospectiveHandler, Delegate destinationHandler)
        {
            if (destinationHandler != null)
            {
                foreach (Delegate existingHandler in destinationHandler.GetInvocationList())
                {
                    // Delegate equality compares target and method, so a newly created delegate
                    // for the same method on the same object still matches.
                    if (existingHandler == prospectiveHandler)
                        return true;
                }
            }

            return false;
        }
        #endregion functions--------------------------
    }
}
