using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


namespace Infragistics.Wrapper.Interface.Utilities
{
    /// <summary>
    /// Native helpers for credential prompts, window redraw control, OS version checks and internet
    /// connection state.
    /// </summary>
    public static class InteropUtility
    {
        internal static class Authentication
        {
            /// <summary>
            /// Lets GetFormHandleInFormContext call itself through Form.Invoke on the thread that
            /// owns the form.
            /// </summary>
            private delegate IntPtr GetFormHandleInFormContextDelegate(Form frm);

            // From credui.h
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
            public struct CREDUI_INFO
            {
                /// <summary>
                /// Must hold the marshalled size of this struct; the credui calls read it to check
                /// which structure they were given.
                /// </summary>
                public Int32 cbSize;
                public IntPtr hwndParent;
                public string pszMessageText;
                public string pszCaptionText;
                public IntPtr hbmBanner;
            }

            /// <summary>
            /// Values match credui.h. This file only uses ALWAYS_SHOW_UI and GENERIC_CREDENTIALS.
            /// </summary>
            [Flags]
            private enum CREDUI_FLAGS
            {
                INCORRECT_PASSWORD = 0x1,
                DO_NOT_PERSIST = 0x2,
                REQUEST_ADMINISTRATOR = 0x4,
                EXCLUDE_CERTIFICATES = 0x8,
                REQUIRE_CERTIFICATE = 0x10,
                SHOW_SAVE_CHECK_BOX = 0x40,
                ALWAYS_SHOW_UI = 0x80,
                REQUIRE_SMARTCARD = 0x100,
                PASSWORD_ONLY_OK = 0x200,
                VALIDATE_USERNAME = 0x400,
                COMPLETE_USERNAME = 0x800,
                PERSIST = 0x1000,
                SERVER_CREDENTIAL = 0x4000,
                EXPECT_CONFIRMATION = 0x20000,
                GENERIC_CREDENTIALS = 0x40000,
                USERNAME_TARGET_CREDENTIALS = 0x80000,
                KEEP_USERNAME = 0x100000,
            }

            /// <summary>
            /// Win32 error codes, which CredUIPromptForCredentials returns directly. 0 is success
            /// and 1223 means the user cancelled.
            /// </summary>
            public enum CredUIReturnCodes
            {
                NO_ERROR = 0,
                ERROR_CANCELLED = 1223, // Winerror.h
                ERROR_NO_SUCH_LOGON_SESSION = 1312, // Winerror.h
                ERROR_NOT_FOUND = 1168,
                ERROR_INVALID_ACCOUNT_NAME = 1315,
                ERROR_INSUFFICIENT_BUFFER = 122, // dderror.h
                ERROR_INVALID_PARAMETER = 87, // dderror.h
                ERROR_INVALID_FLAGS = 1004,     // Winerror.h
            }
            #region Dll Imports
            [DllImport("ole32.dll")]
            public static extern void CoTaskMemFree(IntPtr ptr);

            /// <summary>
            /// Unpacks the authentication buffer filled in by the GUI prompt for binary authentication.
            /// </summary>
            /// <param name="dwFlags">Flags to unpack the buffer in. (CRED_PACK constants)</param>
            /// <param name="pAuthBuffer">Authentication buffer to unpack.</param>
            /// <param name="cbAuthBuffer">The size of the authentication buffer.</param>
            /// <param name="pszUserName">Where to return the user name from the packed string.</param>
            /// <param name="pcchMaxUserName">Reference to the size of the user name buffer.</param>
            /// <param name="pszDomainName">Where to return the domain name from the packed string.</param>
            /// <param name="pcchMaxDomainame">Reference to the size of the domain name buffer.</param>
            /// <param name="pszPassword">Where to return the password from the packed string.</param>
            /// <param name="pcchMaxPassword">Reference to the size of the password buffer.</param>
            /// <returns>True if the function succeeds; False otherwise</returns>
            [DllImport("credui.dll", CharSet = CharSet.Auto)]
            private static extern bool CredUnPackAuthenticationBuffer(int dwFlags, IntPtr pAuthBuffer, uint cbAuthBuffer, StringBuilder pszUserName, ref int pcchMaxUserName, StringBuilder pszDomainName, ref int pcchMaxDomainame, StringBuilder pszPassword, ref int pcchMaxPassword);
            /// <summary>
            /// Displays a dialog box that lets the user enter credentials and returns them in a packed authentication buffer.
            /// </summary>
            /// <param name="notUsedHere">The CREDUI_INFO describing the dialog.</param>
            /// <param name="authError">The auth error.</param>
            /// <param name="authPackage">The authentication package.</param>
            /// <param name="InAuthBuffer">The packed buffer to be passed in.</param>
            /// <param name="InAuthBufferSize">Size of the packed buffer.</param>
            /// <param name="refOutAuthBuffer">The pointer to the packed buffer to return.</param>
            /// <param name="refOutAuthBufferSize">The size of the packed buffer to return.</param>
            /// <param name="fSave">A Boolean value that indicates the state of the Save check box.</param>
            /// <param name="flags">The CREDUI_FLAGS to use for the dialog.</param>
            /// <returns>CredUIReturnCodes</returns>
            [DllImport("credui.dll", CharSet = CharSet.Auto)]
            private static extern int CredUIPromptForWindowsCredentials(ref CREDUI_INFO notUsedHere, int authError, ref uint authPackage, IntPtr InAuthBuffer, uint InAuthBufferSize, out IntPtr refOutAuthBuffer, out uint refOutAuthBufferSize, ref bool fSave, int flags);

            /// <summary>
            /// Takes a user name that has been input by the user and splits it up into its component pieces where necessary.
            /// </summary>
            /// <param name="username">The full user name.</param>
            /// <param name="user">The domain's username specified.</param>
            /// <param name="maxUserChars">The max username characters.</param>
            /// <param name="domain">The 3rd party domain.</param>
            /// <param name="maxDomainChars">The max domain characters.</param>
            /// <returns>An error code; 0 if the call was successful.</returns>
            [DllImport("credui.dll", CharSet = CharSet.Unicode, SetLastError = true)]
            private static extern uint CredUIParseUserName(string username, StringBuilder user, uint maxUserChars, StringBuilder domain, uint maxDomainChars);

            /// <summary>
            /// Creates and displays a dialog box that allows the user to enter a name and password.
            /// </summary>
            /// <param name="creditUR">CREDUI_INFO</param>
            /// <param name="targetName">Name of the server or share.</param>
            /// <param name="reserved1">Must be NULL.</param>
            /// <param name="iError">The reason the logon attempt failed.</param>
            /// <param name="userName">The user name.</param>
            /// <param name="maxUserName">Maximum length of userName.</param>
            /// <param name="password">The password.</param>
            /// <param name="maxPassword">Maximum length of password.</param>
            /// <param name="pfSave">A Boolean value that indicates the state of the Save check box when the function returns</param>
            /// <param name="flags">CREDUI_FLAGS bit flags.</param>
            /// <returns>CredUIReturnCodes</returns>
            [DllImport("credui.dll", CharSet = CharSet.Auto)]
            private static extern CredUIReturnCodes CredUIPromptForCredentials(ref CREDUI_INFO creditUR, string targetName, IntPtr reserved1, int iError, StringBuilder userName, int maxUserName, StringBuilder password, int maxPassword, [MarshalAs(UnmanagedType.Bool)] ref bool pfSave, CREDUI_FLAGS flags);
            #endregion //Dll Imports

            #region HelperMethods
            /// <summary>
            /// A form's Handle must be read on the thread that owns it. From any other thread the
            /// call is sent there with Invoke, which blocks until it returns.
            /// </summary>
            private static IntPtr GetFormHandleInFormContext(Form frm)
            {
                if (frm.InvokeRequired)
                {
                    GetFormHandleInFormContextDelegate method = new GetFormHandleInFormContextDelegate(GetFormHandleInFormContext);
                    return (IntPtr)frm.Invoke(method, frm);
                }

                return frm.Handle;
            }
            #endregion //HelperMethods


            #region GetCredentialsVistaAndUp
            /// <summary>
            /// Returns false and a null credential when the prompt is cancelled or fails, or when
            /// the returned buffer cannot be unpacked.
            /// </summary>
            public static bool GetCredentialsVistaAndUp(string caption, string message, out System.Net.NetworkCredential networkCredential)
            {
                // From credui.h
                var credUI = new CREDUI_INFO();
                credUI.pszCaptionText = caption;
                credUI.pszMessageText = message;
                // Set after the other fields, but the value depends only on the struct type, so
                // the order does not matter.
                credUI.cbSize = Marshal.SizeOf(credUI);

                // Parents the dialog to the first open form so that it is modal to it. With no
                // open forms, hwndParent stays zero and the dialog has no owner.
                if (System.Windows.Forms.Application.OpenForms != null && System.Windows.Forms.Application.OpenForms.Count >= 1)
                {
                    Form frm = System.Windows.Forms.Application.OpenForms[0];
                    credUI.hwndParent = GetFormHandleInFormContext(frm);
                }


                // Setup the flags and variables
                var authPackage = (uint)0;
                var outCredBuffer = new IntPtr();
                var outCredSize = (uint)0;
                bool save = false;

                // Don't show SaveCheckBox, password is not a valid windows password and should not be generic, always show the UI
                var flags = CREDUI_FLAGS.ALWAYS_SHOW_UI;

                // Don't care about error
                var authError = 0;
                // No input buffer is passed, so the dialog starts empty. A zero result means the
                // user confirmed, and outCredBuffer then holds a packed buffer that the caller
                // must free.
                var result = CredUIPromptForWindowsCredentials(ref credUI, authError, ref authPackage, IntPtr.Zero, 0, out outCredBuffer, out outCredSize, ref save, (int)flags);

                // Create StringBuilder's to hold our output
                var username = new StringBuilder(100);
                var password = new StringBuilder(100);
                var domain = new StringBuilder(100);
                // These counts are in/out and must match the StringBuilder capacities. A value
                // longer than 100 characters makes the unpack fail, so the method returns false.
                int maxUserName = 100;
                int maxDomain = 100;
                int maxPassword = 100;

                if (result == 0 && CredUnPackAuthenticationBuffer(0, outCredBuffer, outCredSize, username, ref maxUserName, domain, ref maxDomain, password, ref maxPassword))
                {
                    // Released only after its contents have been copied into the StringBuilders.
                    CoTaskMemFree(outCredBuffer);

                    //try to get a properly forme username and domain
                    string domainStr = domain.ToString();
                    string userNameStr = username.ToString();

                    //if the domain is still empty and we have DOMAIN\USER in the username
                    if (string.IsNullOrEmpty(domainStr) && userNameStr.Contains(@"\"))
                    {
                        // Emptied because CredUIParseUserName writes the bare user name into this
                        // same builder.
                        username.Remove(0, username.Length);
                        CredUIParseUserName(userNameStr, username, 100, domain, 100);
                    }


                    networkCredential = new System.Net.NetworkCredential()
                    {
                        UserName = username.ToString(),
                        Password = password.ToString(),
                        Domain = domain.ToString(),
                    };
                    return true;
                }
                else
                {
                    networkCredential = null;
                    
                    return false;
                }
            }
            #endregion //GetCredentialsVistaAndUp

            #region GetCredentialsBeforeVista
            
            /// <summary>
            /// networkCredential is filled in whatever the prompt returns, including after a
            /// cancel. Only the return value says whether it holds confirmed input.
            /// </summary>
            internal static bool GetCredentialsBeforeVista(string caption, string message, out System.Net.NetworkCredential networkCredential)
            {
                // Create StringBuilder's to hold our output
                var password = new StringBuilder(100);
                var username = new StringBuilder(100);

                var credUI = new CREDUI_INFO();
                if (System.Windows.Forms.Application.OpenForms != null && System.Windows.Forms.Application.OpenForms.Count >= 1)
                {
                    Form frm = System.Windows.Forms.Application.OpenForms[0];
                    credUI.hwndParent = GetFormHandleInFormContext(frm);
                }
                credUI.pszCaptionText = caption;
                credUI.pszMessageText = message;
                credUI.cbSize = Marshal.SizeOf(credUI);

                var save = false;
                // GENERIC_CREDENTIALS stops the dialog from treating the entry as a Windows logon
                // to the target name.
                var flag = CREDUI_FLAGS.ALWAYS_SHOW_UI | CREDUI_FLAGS.GENERIC_CREDENTIALS;

                var internalReturnValue = CredUIPromptForCredentials(ref credUI, " ", IntPtr.Zero, 0, username, 100, password, 100, ref save, flag);
                string fullUserName = username.ToString();

                //now disect the full username into domain and username
                string[] userNameComponents = fullUserName.Split('\\');
                string domain = "";
                string usernameFinal = "";
                if (userNameComponents.Length == 2)
                {
                    domain = userNameComponents[0];
                    usernameFinal = userNameComponents[1];
                }
                else
                    usernameFinal = fullUserName;


                networkCredential = new System.Net.NetworkCredential()
                {
                    UserName = usernameFinal,
                    Password = password.ToString(),
                    Domain = domain,
                };

                return internalReturnValue == CredUIReturnCodes.NO_ERROR;
            }
            #endregion //GetCredentialsBeforeVista

            #region GetCredentials
            /// <summary>
            /// Chooses the prompt API from the OS version. Both paths return true only when the
            /// user confirmed the dialog.
            /// </summary>
            public static bool GetCredentials(string caption, string message, out System.Net.NetworkCredential networkCredential)
            {
                if (InteropUtility.IsVistaAndUp())
                    return GetCredentialsVistaAndUp(caption, message, out networkCredential);
                else
                    return GetCredentialsBeforeVista(caption, message, out networkCredential);
            }
            #endregion //GetCredentials
        }


        
        /// <summary>
        /// nCmdShow values for ShowWindow.
        /// </summary>
        public const int SW_NORMAL = 1;
        public const int SW_SHOW = 5;
        public const int SW_MINIMIZE = 6;
        public const int SW_RESTORE = 9;
        public const int WM_SETREDRAW = 0x000B;

        [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "SetForegroundWindow")]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "IsIconic")]
        public static extern bool IsIconic(IntPtr hwnd);

        [System.Runtime.InteropServices.DllImport("User32.DLL", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        /// <summary>
        /// Stops the control from repainting. Each call must be paired with ResumeDrawing, or the
        /// control stays frozen. Reading Handle creates the window handle if it does not exist yet.
        /// </summary>
        public static void SuspendDrawing(System.Windows.Forms.Control parent)
        {
            SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
        }
        public static void ResumeDrawing(System.Windows.Forms.Control parent)
        {
            // Changes made while redraw was off were never painted, so Refresh is called to
            // repaint the control.
            SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
            parent.Refresh();
        }

        /// <summary>
        /// Windows Vista is NT major version 6, so later NT releases also return true. Platforms
        /// that are neither 9x nor NT count as Vista and up.
        /// </summary>
        public static bool IsVistaAndUp()
        {
            OperatingSystem os = System.Environment.OSVersion;
            Version vs = os.Version;

            if (os.Platform == PlatformID.Win32Windows)
                //Windows 98,Me or below
                return false;
            else if (os.Platform == PlatformID.Win32NT)
            {
                //winnt (vista and up)
                if (vs.Major >= 6)
                    return true;
                else
                    return false;
            }
            else
            {
                //WinCE or Xbox (conside it as vista and up)
                return true;
            }
        }


        /// <summary>
        /// Bit values from wininet.h. Several bits can be set at once.
        /// </summary>
        [Flags]
        public enum InternetConnectionState : int
        {
            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40
        }

        [DllImport("wininet.dll")]
        public static extern bool InternetGetConnectedState(out InternetConnectionState lpdwFlags, int dwReserved);

        /// <summary>
        /// True means wininet reports a configured connection. It does not prove that any
        /// particular host can be reached. The flags are discarded.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            InternetConnectionState connectionState;
            return InternetGetConnectedState(out connectionState, 0);
        }
        public static bool IsConnectedToInternet(out InternetConnectionState internetConnectionState)
        {
            return InternetGetConnectedState(out internetConnectionState, 0);
        }


    }
}
