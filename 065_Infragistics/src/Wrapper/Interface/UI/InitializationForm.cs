/*
 * Shows a small always-on-top progress window that checks connectivity, installed products and
 * available updates on a BackgroundWorker, then closes or reports the outcome. The Shown event
 * calls StartInitialization, and DoWork runs the steps in a fixed order on the worker thread.
 * Progress reaches the bar and label through ProgressChanged or through ReportProgress, which
 * marshals to the UI thread. Cancel and form closing set isCancelled, which DoWork checks between
 * steps, and RunWorkerCompleted decides between closing and showing a final status. The window
 * switches between a compact layout and a taller one that shows the connection error text.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Core.InfoObjects.WrapperObjects;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Interface.UI;
using Infragistics.Wrapper.Interface.Utilities;

namespace Infragistics.Wrapper.Interface.UI
{
    public partial class InitializationForm : Form
    {
        /// <summary>
        /// Set only in the Shown handler, just before the background work starts.
        /// </summary>
        public bool isShown = false;
        /// <summary>
        /// Compact client size computed in the constructor; the taller size captured before
        /// shrinking is kept in clientSizeMax.
        /// </summary>
        Size clientSizeMin = new Size();
        Size clientSizeMax = new Size();
        Size sizeMin = new Size();
        Size sizeMax = new Size();

        IgBaseForm nextForm = null;
        /// <summary>
        /// Written by the Cancel path on the UI thread and read by DoWork on the worker thread
        /// between steps, so a step already running still finishes before the work stops.
        /// </summary>
        bool isCancelled = false;
        /// <summary>
        /// Shared by all instances because it is static, so StartInitialization calls on different
        /// forms cannot overlap.
        /// </summary>
        private static object locker = new object();
        public static EventWaitHandle handle = new AutoResetEvent(false);
        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);


        /// <summary>
        /// Attaches one drag handler to the form and to each child control, so the same message is
        /// sent whichever control is under the cursor; the top dock area gets a separate handler
        /// that first checks isInResizeArea.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // The panel is hooked through MouseMoveClient rather than MouseMove, so moves over its
            // client area are caught as well.
            MouseMove += Form_MouseMove;
            lblAction.MouseMove += Form_MouseMove;
            lblProxyDescription.MouseMove += Form_MouseMove;
            pnlProxyAuthentication.MouseMoveClient += Form_MouseMove;
            pictureBox1.MouseMove += Form_MouseMove;
            prgInitialize.MouseMove += Form_MouseMove;

            _IgBaseForm_UltraFormManager_Dock_Area_Bottom.MouseMove += Form_MouseMove;
            _IgBaseForm_UltraFormManager_Dock_Area_Left.MouseMove += Form_MouseMove;
            _IgBaseForm_UltraFormManager_Dock_Area_Right.MouseMove += Form_MouseMove;
            _IgBaseForm_UltraFormManager_Dock_Area_Top.MouseMove += TopDockArea_MouseMove;
        }

        /// <summary>
        /// On a left-button move, releases mouse capture and then sends the fixed message to this
        /// form's own handle; other buttons and plain moves are ignored.
        /// </summary>
        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, 0x2, 0);
            }
        }

        /// <summary>
        /// Toggled by the form manager's enter and leave element events and read only by
        /// TopDockArea_MouseMove.
        /// </summary>
        bool isInResizeArea = false;
        Infragistics.Win.UltraWinForm.UltraFormDockAreaResizeUIElement[] resizeAreas;
        /// <summary>
        /// Vertical positions of the close button in the tall error layout (30) and the compact
        /// layout (3).
        /// </summary>
        int closeButtonMaxY = 30;
        int closeButtonMinY = 3;
        /// <summary>
        /// Starts true and is only ever set to false, by the failure branches of
        /// RetrieveConnectionSettings; RunWorkerCompleted reads it to choose its final text.
        /// </summary>
        bool isConnectionSuccessful = true;

        public InitializationForm()
        {
            InitializeComponent();

            //---------------------Handle the Resizes for Client Region------------------------------------
            this.SuspendLayout();
            lblProxyDescription.Value = SR.GetString("VSE_ConnectionErrorMessage");
            this.Text = SR.GetString("VSE_CheckingForUpdates") + "..";
            btnClose.Text = SR.GetString("IWI_Button_AltText_Cancel");
            // The designer size is taken as the tall layout before the client area is shrunk to
            // the compact one.
            clientSizeMax = ClientSize;
            // Compact height is the panel top plus four times the button's top offset plus the
            // button height; for example, a panel at Y 60 and a 24-pixel button at Y 3 give 60 +
            // 12 + 24 = 96.
            clientSizeMin = ClientSize = new Size(clientSizeMax.Width, pnlProxyAuthentication.Location.Y + btnClose.Location.Y * 4 + btnClose.Size.Height);
            // Stretches the panel to the bottom of the compact client area less 4 pixels; in the
            // example above, 96 - (60 + 4) = 32.
            pnlProxyAuthentication.ClientSize = new Size(pnlProxyAuthentication.Size.Width, ClientSize.Height - (pnlProxyAuthentication.Location.Y + 4));
            this.ResumeLayout(false);
            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds the composited extended style to the window's creation parameters, on top
                // of the DoubleBuffered setting made in the constructor.
                CreateParams parameters = base.CreateParams;
                parameters.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                return parameters;
            }
        }

        public void RetrieveInstalledInfragisticsProducs()
        {
            VersionlessUpdatesUtility.InitializeWrapperInputVersionless();
        }

        /// <summary>
        /// Runs on the worker thread, so it reports progress through the marshalling ReportProgress
        /// rather than through the worker.
        /// </summary>
        public void RetrieveIGProductUpdates()
        {
            VersionlessUpdatesUtility.UpdateRTMDownloadUrls();
            ReportProgress(35, SR.GetString("VSE_CheckingForUpdates") + " ..");
            try
            {
                // A failure in this step is logged and skipped, so the update scan below still
                // runs on the existing settings.
                VersionlessUpdatesUtility.UpdateWrapperSettings();
            }
            catch (Exception ex)
            {
                // Ignored
                MessageLoggerManager.LogException(
                    DiagnosticLoggingLevel.Verbose,
                    ex, true);
            }

            // Marks each file as selected when it is installed, or deployed as a VSIX, and an
            // update is found; RunWorkerCompleted and DoWork later test whether anything was
            // selected.
            foreach (IgPackage package in WrapperInputVersionless.Packages)
            {
                foreach (IgProductSet productSet in package.ProductSets)
                {
                    foreach (IgFile igFile in productSet.Files)
                    {
                        if (igFile.IsInstalled || igFile.FileDeploymentType == IgFileDeploymentType.Vsix)
                        {
                            if (igFile.IsUpdateFound())
                            {
                                MessageLoggerManager.LogMessage(
                                    DiagnosticLoggingLevel.Verbose,
                                    "Update found for: " + igFile.DisplayName,
                                    true);
                                igFile.IsSelected = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only after showing the error layout; each success path leaves
        /// isConnectionSuccessful unchanged at true.
        /// </summary>
        public bool RetrieveConnectionSettings()
        {
            WrapperSettings.ProxyInformation = IgWebClient.CreateIWebProxy();
            if (IgWebClient.IsProxyAuthenticationRequired(WrapperSettings.ProxyInformation))
            {
                backgroundWorkerInit.ReportProgress(20, SR.GetString("VSE_RetrievingProxySettings"));
                if (!(WrapperSettings.ProxyInformation == null))
                {
                    // When the dialog returns false, a direct connection is tried instead, and on
                    // success the proxy is cleared so later downloads go without it. When it
                    // returns true, control falls through to the final return.
                    if (IgWebClient.UserDialogAuthenticateProxy(WrapperSettings.ProxyInformation) == false)
                    {
                        if ((DownloadHelper.InternetConnectionAvailable()) && (DownloadHelper.IsHostReachable(Infragistics.VSExtension.Properties.Settings.Default.TestConnectionPingHost) == true))
                        {
                            //Connection successful
                            WrapperSettings.ProxyInformation = null;
                            return true;
                        }
                        else
                        {
                            //Show error
                            ShowCouldNotAuthenticate();
                            isConnectionSuccessful = false;
                        }
                    }
                }
            }
            else
            {
                //Test connection
                if (!DownloadHelper.InternetConnectionAvailable() || !DownloadHelper.IsHostReachable(Infragistics.VSExtension.Properties.Settings.Default.TestConnectionPingHost))
                {
                    //Show error
                    ShowCouldNotAuthenticate();
                    isConnectionSuccessful = false;
                }
            }
            return isConnectionSuccessful;
        }
        /// <summary>
        /// Re-invokes itself on the UI thread when called from the worker, then reveals the error
        /// text, moves the button down, enlarges the window and relabels Cancel as Close.
        /// </summary>
        private void ShowCouldNotAuthenticate()
        {
            if (InvokeRequired)
            {
                MethodInvoker showAction = new MethodInvoker(ShowCouldNotAuthenticate);
                Invoke(showAction);
            }
            else
            {
                lblProxyDescription.Visible = true;
                btnClose.Location = new Point(btnClose.Location.X, closeButtonMaxY);
                this.Size = clientSizeMax;
                // Keeps the panel ending 2 pixels above the bottom of the enlarged client area.
                pnlProxyAuthentication.ClientSize = new Size(pnlProxyAuthentication.Size.Width, ClientSize.Height - (pnlProxyAuthentication.Location.Y + 2));
                btnClose.Text = SR.GetString("IWI_Button_AltText_Close");
            }
        }
        private void HideCouldNotAuthenticate()
        {
            if (InvokeRequired)
            {
                MethodInvoker hideAction = new MethodInvoker(HideCouldNotAuthenticate);
                Invoke(hideAction);
            }
            else
            {
                lblProxyDescription.Visible = false;
                btnClose.Location = new Point(btnClose.Location.X, closeButtonMinY);
                this.Size = clientSizeMin;
                pnlProxyAuthentication.ClientSize = new Size(pnlProxyAuthentication.Size.Width, ClientSize.Height - (pnlProxyAuthentication.Location.Y + 2));
            }
        }
        private delegate void HideDelegate();
        /// <summary>
        /// May be called from any thread; it re-invokes itself on the UI thread before hiding and
        /// closing.
        /// </summary>
        public void CloseForm()
        {
            if (InvokeRequired)
            {
                HideDelegate hideDelegate = new HideDelegate(CloseForm);
                Invoke(hideDelegate);
            }
            else
            {
                Visible = false;
                // Hiding before Close takes the window off screen before the closing work runs.
                Hide(); // hide the form to display the wrapper UI right away
                Close();
            }
        }

        private delegate void ReportProgressDelegate(int progressPercentage, string status);
        /// <summary>
        /// Marshals to the UI thread when needed, then sets the bar and label and forces an
        /// immediate repaint, so updates show even while the UI thread is busy.
        /// </summary>
        public void ReportProgress(int progressPercentage, string status)
        {
            if (InvokeRequired)
            {
                ReportProgressDelegate reportProgress = new ReportProgressDelegate(ReportProgress);
                Invoke(reportProgress, new object[] { progressPercentage, status });
            }
            else
            {
                prgInitialize.Value = progressPercentage;
                lblAction.Text = status;
                Refresh();
            }
        }

        /// <summary>
        /// Work starts only after the form is on screen, so progress updates have a visible window
        /// to paint.
        /// </summary>
        private void InitializationForm_Shown(object sender, EventArgs e)
        {
            this.Text = SR.GetString("VSE_CheckingForUpdates") + "...";
            Refresh();
            isShown = true;
            StartInitialization();
        }

        /// <summary>
        /// Cancel only sets the flag and requests cancellation; the form closes at once, and
        /// RunWorkerCompleted later does nothing because isCancelled is true.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            //Cancel the background thread
            if (backgroundWorkerInit.IsBusy)
            {
                backgroundWorkerInit.CancelAsync();
                isCancelled = true;
                ReportProgress(prgInitialize.Value, SR.GetString("IWI_Canceling"));
            }
            Close();
        }

        private void backgroundWorkerInit_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Clears earlier selections, so the selection count tested at the end reflects only
            // this run.
            WrapperSettings.ClearSelectedFiles();

            backgroundWorkerInit.ReportProgress(5, SR.GetString("VSE_ConnectingToIG"));

            // A failed connection check ends the work early; RunWorkerCompleted then finds no
            // selected files and shows the failure text.
            if (!RetrieveConnectionSettings() || isCancelled)
            {
                return;
            }

            backgroundWorkerInit.ReportProgress(10, SR.GetString("VSE_RetrieveInstalledProducts"));
            RetrieveInstalledInfragisticsProducs();

            if (isCancelled)
            {
                return;
            }

            backgroundWorkerInit.ReportProgress(30, SR.GetString("VSE_CheckingForUpdates") + "...");
            RetrieveIGProductUpdates();

            if (isCancelled)
            {
                return;
            }
            backgroundWorkerInit.ReportProgress(80, SR.GetString("IWI_Initializing_InitializingUI"));

            if (WrapperSettings.SelectedIgFiles.Count > 0 &&
                WrapperSettings.PlatformInstallersCached != null &&
                WrapperSettings.PlatformInstallersCached.Count > 0)
            {
                backgroundWorkerInit.ReportProgress(85, SR.GetString("VSE_LaunchPlatformInstaller"));
                // Orders the cached installers by key and launches the value of the last entry,
                // the one with the highest key, passing the view-updates switch.
                System.Diagnostics.Process.Start(
                    WrapperSettings.PlatformInstallersCached.OrderBy(
                        (pi) => { return pi.Key; }).LastOrDefault().Value, "/viewupdates");
                backgroundWorkerInit.ReportProgress(90, SR.GetString("VSE_LaunchingPlatformInstaller"));
            }

            // Uses the marshalling ReportProgress because the worker's own method takes a
            // percentage, while this passes the bar's Maximum.
            ReportProgress(prgInitialize.Maximum, SR.GetString("VSE_CheckedForUpdates"));
        }

        internal void StartInitialization()
        {
            lock (locker) // Provides thread synchronization when the file is being processed
            {
                // Clears the shared file list inside the lock before starting the worker, so the
                // background run begins from an empty list.
                WrapperSettings.AllFilesInPackageVersionless.Clear();
                backgroundWorkerInit.RunWorkerAsync();
            }
        }
        private void backgroundWorkerInit_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            ReportProgress(e.ProgressPercentage, Convert.ToString(e.UserState));
        }
        /// <summary>
        /// Does nothing after a cancel, since the form has already been closed. With updates
        /// selected it hides, pumps pending messages and closes; otherwise a visible form keeps
        /// showing the result and an invisible one just closes.
        /// </summary>
        private void backgroundWorkerInit_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!isCancelled)
            {
                if (WrapperSettings.SelectedIgFiles.Count > 0)
                {
                    //Close the form programmatically. This will cause the initialization
                    //form to close and the main form to become active
                    Hide();
                    Application.DoEvents();
                    Close();
                }
                else
                {
                    if (Visible)
                    {
                        btnClose.Text = SR.GetString("IWI_Button_AltText_Close");
                        if (isConnectionSuccessful)
                        {
                            Text = SR.GetString("VSE_NoIGUpdatesAvailable");
                            // Picks the final message by whether any product is installed, and
                            // shows the check image only on a successful connection.
                            if (VersionlessSettings.AreAnyProductsInstalled())
                            {
                                ReportProgress(prgInitialize.Maximum, SR.GetString("VSE_LatestInstalled"));
                            }
                            else
                            {
                                ReportProgress(prgInitialize.Maximum, SR.GetString("VSE_NoIGProductsInstalled"));
                            }
                            pictureBox1.Visible = true;
                        }
                        else
                        {
                            Text = SR.GetString("VSE_FailedToConnect");
                            ReportProgress(prgInitialize.Maximum, SR.GetString("VSE_UnableToConnect"));
                        }

                    }
                    else
                    {
                        Close();
                    }
                }
            }
        }
        private void lblProxyDescription_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(SR.GetString("VSE_IGWebSiteUrl"));
        }

        /// <summary>
        /// Sends a close during active work through the Cancel path, so the worker is asked to stop
        /// and the completion handler skips its closing logic.
        /// </summary>
        private void InitializationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isCancelled && backgroundWorkerInit.IsBusy)
            {
                btnClose_Click(sender, e);
            }
        }

        /// <summary>
        /// Same drag as Form_MouseMove, but only while the pointer is over a resize element of a
        /// dock area.
        /// </summary>
        private void TopDockArea_MouseMove(object sender, MouseEventArgs e)
        {
            if (isInResizeArea && e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, 0x2, 0);
            }
        }

        private void ultraFormManagerInit_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                // Compares the exact runtime type, so a subclass of the resize element would not
                // set the flag; any exception is swallowed and leaves the flag unchanged.
                if (e.Element.GetType() == typeof(Infragistics.Win.UltraWinForm.UltraFormDockAreaResizeUIElement))
                {
                    isInResizeArea = true;
                }
            }
            catch
            {
            }
        }

        private void ultraFormManagerInit_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            try
            {
                if (e.Element.GetType() == typeof(Infragistics.Win.UltraWinForm.UltraFormDockAreaResizeUIElement))
                {
                    isInResizeArea = false;
                }
            }
            catch
            {
            }
        }
    }
}
