using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
#region Using Directives

using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;

using System.Timers;
using Infragistics.Wrapper.Core.Logging;
using Properties = Infragistics.VSExtension.Properties;

#endregion // Using Directives
namespace Infragistics.Wrapper.Interface.Utilities
{
    //Async requests use the WebClient class's methods that end in the suffix Async. 
    //First subscribe to one or more events exposed by WebClient according to the types of methods 
    //you intend to call. Here's a summary of the web methods and the events they require you to
    //implement:

    //Web Method                                          Completion Method                Events
    //---------------------------------------------------------------------------------------------        
    //OpenReadAsync, GetWebRequest, GetWebResponse        OpenReadCompleted                OpenReadCompleted
    //OpenWriteAsync                                      OpenWriteCompleted               OpenWriteCompleted
    //UploadDataAsync                                     UploadDataCompleted              UploadProgressChanged, UploadDataCompleted 
    //UploadFileAsync                                     UploadFileCompleted              UploadProgressChanged, UploadFileCompleted
    //DownloadDataAsync                                   DownloadDataCompleted            DownloadProgressChanged, DownloadDataCompleted 
    //DownloadFileAsync                                   DownloadFileCompleted            DownloadProgressChanged, DownloadFileCompleted
    //UploadValuesAsync                                   UploadValuesCompleted            UploadProgressChanged, UploadValuesCompleted 
    //UploadStringAsync                                   UploadStringCompleted            UploadStringCompleted

    //There are two ways to pass a user token to the completion methods: Treat the user token as an optional parameter.
    //To do this you must supply dummy values for the above parameters you do not need. 
    //Because the other overloads already take a user token, this technique works only for the methods that support 
    //user tokens but do not support passing byte arrays or strings as parameters.
    public sealed class IgWebClient : WebClient
    {
        /// <summary>
        /// Changing this to a different file resets the retry budget.
        /// </summary>
        private IgFile _fileBeingDownloaded;
        /// <summary>
        /// The initial budget, restored whenever FileBeingDownloaded changes.
        /// </summary>
        private int    _retryDownloadAttempts;
        /// <summary>
        /// Stays null when the timeout is 0 or less; every use is guarded by a null or Timeout
        /// check.
        /// </summary>
        private System.Timers.Timer _timer;
        private Uri    _lastAddress;
        private string _lastFileName;

        /// <summary>
        /// This field is never assigned in the shown code.
        /// </summary>
        private object _userToken;

        //In the constructor, we permit the user to specify a timeout, and store this value in the 
        //connection.Timeout property. If the timeout value is greater than 0, create a new System.Timers.Timer
        //object and connect the event handler to the Elapsed event. 
        public IgWebClient() :this(Properties.Settings.Default.DownloadTimeout, Properties.Settings.Default.RetryDownloadAttempts)
        {
        }

        /// <summary>
        /// The timeout is in milliseconds. A value of 0 or less turns off both the inactivity timer
        /// and the request timeouts.
        /// </summary>
        public IgWebClient(int timeout, int retryDownloadAttempts)
        {
            // Begins in the not-timed-out state, with the full retry budget available.
            IsTimeoutElapsed = false;

            //Set the Timeout period and the retry attempts
            Timeout = timeout;
            // Saved so the budget can be refilled when the file being downloaded changes.
            _retryDownloadAttempts = retryDownloadAttempts;
            RetryDownloadAttemptsLeft = retryDownloadAttempts;

            // A one-shot timer: it fires once after Timeout ms with no progress, and is restarted
            // on each progress event.
            if (timeout > 0)
            {
                _timer = new System.Timers.Timer(Timeout);
                _timer.Elapsed += OnTimeoutElapsed;
                // Without this the timer would fire repeatedly and cancel downloads that are still
                // running.
                _timer.AutoReset = false;
            }
            //Downloading the file
            DownloadProgressChanged += IgWebClient_OnDownloadProgressChanged;


            //Set the default proxy credentials!
            this.Proxy = WrapperSettings.ProxyInformation;
        }

        /// <summary>
        /// Resets/Restarts with the timeout period as set.
        /// </summary>
        private void resetTimeout()
        {
            // Restarts only a timer that is still running, so a timeout that has already fired is
            // not brought back to life.
            if (_timer != null && _timer.Enabled)
            {
                try
                {
                    // Stopping and starting again restarts the full interval, which makes this an
                    // inactivity timeout rather than a limit on total time.
                    _timer.Stop();
                }
                catch (Exception e)
                {
                    MessageLoggerManager.LogException(DiagnosticLoggingLevel.Verbose, e);
                }

                // Checked again before restarting, even though a timer only exists when Timeout is
                // positive.
                if (Timeout > 0)
                {
                    try
                    {
                        _timer.Start();
                    }
                    catch (Exception exp)
                    {
                        MessageLoggerManager.LogException(DiagnosticLoggingLevel.Verbose, exp);
                    }
                }
            }
        }

        /// <summary>
        /// Creates an IWebProxy Object based on Settings in this assembly.
        /// </summary>
        /// <returns>IWebProxy</returns>
        public static IWebProxy CreateIWebProxy()
        {
            // Returns null when the proxy is off, when none is found, or on any error. Null means
            // a direct connection.
            MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, "Checking proxy settings...");

            // Stays null when UseProxy is off.
            IWebProxy webProxy = null;
            try
            {
                //Determine proxy settings based on registry settings
                if (Properties.Settings.Default.UseProxy)
                {
                    //Automatic Detection.
                    if (Properties.Settings.Default.AutoDetectProxy)
                    {
                        //Determine Automatic Proxy Address
                        webProxy = WebRequest.DefaultWebProxy;

                        // Filled from the runtime default proxy when it can be unwrapped, and from
                        // the legacy default proxy otherwise.
                        WebProxy autoWebProxy = null;

                        //Determine Default Proxy Address
                        var defaultWebProxy = WebProxy.GetDefaultProxy();

                        // DefaultWebProxy is often a wrapper type; unwrapping it gives access to
                        // its Address and credentials.
                        autoWebProxy = ParseToWebProxy(webProxy);
                        // Falls back to the legacy system proxy when the default proxy cannot be
                        // converted.
                        if(autoWebProxy == null) autoWebProxy = defaultWebProxy;
                        // The address is joined to an empty string so that a null address becomes
                        // empty instead of throwing.
                        bool isProxyFound = !string.IsNullOrEmpty(autoWebProxy.Address + "");

                        if (isProxyFound)
                        {
                            // From here the test URL is probed, and this step escalates only while
                            // the response is still 407.
                            MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, "Proxy found on the system!");

                            //Test to see if the Automatic Proxy requires authentication
                            if (DownloadHelper.TryGetResource(Properties.Settings.Default.TestConnectionUrl, webProxy, Properties.Settings.Default.TestConnectionTimeout) == HttpStatusCode.ProxyAuthenticationRequired)
                            {
                                // If the unwrapped proxy is the object behind webProxy, this also
                                // changes the next probe.
                                autoWebProxy.UseDefaultCredentials = true;

                                //Test to see if the Default proxy did not work with the default credentials
                                if(DownloadHelper.TryGetResource(Properties.Settings.Default.TestConnectionUrl, webProxy, Properties.Settings.Default.TestConnectionTimeout) == HttpStatusCode.ProxyAuthenticationRequired)
                                {

                                    //Test to see if the Auto detected proxy works with the default credentials
                                    if (DownloadHelper.TryGetResource(Properties.Settings.Default.TestConnectionUrl, autoWebProxy, Properties.Settings.Default.TestConnectionTimeout) != HttpStatusCode.ProxyAuthenticationRequired)
                                    {
                                        // Chosen because the converted proxy, now using default
                                        // credentials, gets past 407.
                                        webProxy = autoWebProxy;
                                    }
                                    //Test to see if the Default proxy works with the default credentials
                                    else if (DownloadHelper.TryGetResource(Properties.Settings.Default.TestConnectionUrl, defaultWebProxy, Properties.Settings.Default.TestConnectionTimeout) != HttpStatusCode.ProxyAuthenticationRequired)
                                    {
                                        // Chosen when the legacy default proxy gets past 407 on
                                        // its own.
                                        webProxy = defaultWebProxy;
                                    }
                                    //No proxy works without the default credentials
                                    else
                                    {
                                        //Set the connection to it
                                        webProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                                    }                                                       
                                }
                            }
                        }
                        //Neither of our attempts to find the Proxy Succeeded! WebRequest.DefaultWebProxy
                        else
                        {
                            // No address was found on either proxy, so requests will connect
                            // directly.
                            MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, "Proxy not found on the system!");
                            // Set to null so that no proxy is used and the proxy is not left
                            // half-configured.
                            webProxy = null;
                        }
                    }
                    //Manual address
                    else
                    {
                        // Uses the address and credentials configured manually; no probing happens
                        // on this path.
                        MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, "Using proxy settings from configuration!");
                        // Expected as address:port; the WebProxy constructor throws on a malformed
                        // string, and the catch below turns that into null.
                        var proxyAddress = Properties.Settings.Default.ProxyAddressAndPort;
                        var userName = Properties.Settings.Default.ProxyUserName;
                        var password = Properties.Settings.Default.ProxyUserPassword;
                        // "User Domain" is treated as an unfilled placeholder and becomes an empty
                        // domain.
                        var domain = Properties.Settings.Default.ProxyUserDomain == "User Domain" ? "" : Properties.Settings.Default.ProxyUserDomain;
                        var proxyCredentials = new NetworkCredential(userName, password, domain);

                        // True makes local addresses bypass the proxy; null means there is no
                        // bypass list.
                        webProxy = new WebProxy(proxyAddress, true, null, proxyCredentials);
                    }
                }

            }
            catch (Exception e)
            {
                // Logs a resource key, not literal text.
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, "IWI_Proxy_Error_Message");
                MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Error, e.ToString());
                // Any failure means no proxy, so downloads try a direct connection.
                webProxy = null;
            }

            // The caller is expected to store this result in WrapperSettings.ProxyInformation,
            // which new IgWebClient instances take as their proxy.
            return webProxy;
        }

        /// <summary>
        /// Parses IWebProxy to WebProxy
        /// </summary>
        /// <param name="proxyInformation">IWebProxy</param>
        /// <returns>WebProxy or Null if the conversion fails</returns>
        public static WebProxy ParseToWebProxy(IWebProxy proxyInformation)
        {
            // A null proxy, and any type other than the two below, gives null.
            if (proxyInformation == null) return null;
            //If the proxy is of WebProxyWrapper type, we can cast it to WebProxyWrapper and retrieve the inner proxy
            if (proxyInformation.GetType().Name == "WebProxyWrapper")
            {                
                // Reads the private WebProxy property of the runtime's wrapper; if that member is
                // not there, the result is null.
                return ReflectionUtility.GetPrivatePropertyValue(proxyInformation, "WebProxy") as WebProxy;
            }
            else if (proxyInformation.GetType().Name == "WebProxy")
            {
                // Matches by exact type name, so subclasses of WebProxy give null.
                return proxyInformation as WebProxy;
            }
            return null;
        }

        /// <summary>
        /// Returns true if the IWebProxy exists and requires authentication (ProxyAuthenticationRequired)
        /// </summary>
        /// <returns></returns>
        public static bool IsProxyAuthenticationRequired()
        {
            // Uses the proxy stored in shared settings, which may be null; in that case the answer
            // is false.
            return IsProxyAuthenticationRequired(WrapperSettings.ProxyInformation);
        }

        /// <summary>
        /// Returns true if the IWebProxy exists and requires authentication (ProxyAuthenticationRequired)
        /// </summary>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public static bool IsProxyAuthenticationRequired(IWebProxy proxy)
        {
            // Only HTTP 407 counts; any other status, including failure statuses, returns false.
            if (proxy != null && DownloadHelper.TryGetResource(Properties.Settings.Default.TestConnectionUrl, proxy, Properties.Settings.Default.TestConnectionTimeout) == HttpStatusCode.ProxyAuthenticationRequired)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prompts the user to authenticate and Credentials are entered in the IWebProxy instance. Upto 3 tries!
        /// </summary>
        /// <param name="proxyInformation">The IWebProxy instance which needs to be Authenticated</param>
        /// <returns>true if atleast one of the authentication attempts succeeds</returns>
        public static bool UserDialogAuthenticateProxy(IWebProxy proxyInformation)
        {
            //Proxy requires authentication
            //Ask for Proxy credentials!
            var proxy = ParseToWebProxy(proxyInformation);

            // At most three prompts. Cancelling stops early, and a first success returns right
            // away.
            for (int i = 0; i < 3; i++)
            {
                // If proxyInformation cannot be converted to a WebProxy, proxy is null and this
                // line throws.
                string captionText = SR.GetString("IWI_ProxyCredentialsDialog_CaptionText", proxy.Address + "");
                string messageText = SR.GetString("IWI_ProxyCredentialsDialog_MessageText");
                // Filled in by the credential prompt; it is used only when the prompt returns
                // true.
                NetworkCredential propmtedCredentials;

                //Prompt the user for credentials!
                var action = InteropUtility.Authentication.GetCredentials(captionText, messageText, out propmtedCredentials);

                //Canceled!
                if (!action)
                    break;

                //Retry the connection
                proxyInformation.Credentials = propmtedCredentials;
                // Retests with the entered credentials; they stay on the proxy even when the test
                // still returns 407.
                var result = DownloadHelper.TryGetResource(Properties.Settings.Default.TestConnectionUrl, proxyInformation, Properties.Settings.Default.TestConnectionTimeout);
                if (result != HttpStatusCode.ProxyAuthenticationRequired)
                {
                    // Any status other than 407 counts as success, even a failure of the test URL
                    // itself.
                    MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, "Proxy authentication succeeded with dialog entered credentials! Status Code: " + result);
                    return true;
                }
                else
                {
                    // The rejected credentials remain set on proxyInformation.
                    MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, "Proxy authentication failed with dialog entered credentials!");
                }
            }
            // Reached when the user cancels or after three rejected attempts.
            return false;
        }

        /// <summary>
        /// Retries registering DownloadFileAsync
        /// </summary>
        public void RetryDownload()
        {
            //Wait for the IsBusy flag to clear down!
            while (this.IsBusy)
                Thread.Sleep(100);

            // When no attempts are left nothing happens, and the caller gets no signal of that.
            if (RetryDownloadAttemptsLeft > 0)
            {
               // The message is a resource key, formatted with the file name and the number of
               // attempts left.
               MessageLoggerManager.LogMessage(DiagnosticLoggingLevel.Info, "IWI_DownloadStatus_RetryDownload", true, _lastFileName, RetryDownloadAttemptsLeft);            

                // Decremented before restarting, so a budget of 3 allows exactly 3 retries for
                // each file.
                RetryDownloadAttemptsLeft--;
                // Calls this class's overload, which restarts the inactivity timer. The saved
                // address and file name are only set when Timeout is positive.
                this.DownloadFileAsync(_lastAddress, _lastFileName);
            }   
        }

        /// <summary>
        /// Gets/Sets the number of retry attempts that's left!
        /// </summary>
        public int RetryDownloadAttemptsLeft { get; private set; }

        /// <summary>
        /// True if the timeout was elapsed!
        /// </summary>
        public bool IsTimeoutElapsed { get; private set; }

        /// <summary>
        /// Stops the timer; Usefull when no progress is made
        /// </summary>
        public void StopTimer()
        {
            // Stops only a running timer; safe to call more than once.
            if (_timer != null && _timer.Enabled)
            {
                try
                {
                    _timer.Stop();
                }
                catch (Exception e)
                {
                    MessageLoggerManager.LogException(DiagnosticLoggingLevel.Verbose, e);
                }
            }
        }

        /// <summary>
        /// Represents the IgFile being downloaded! Useful to determine whether to ignore the Error encountered or not?
        /// </summary>
        public IgFile FileBeingDownloaded
        {
            // Lets callers tell which file failed, for example when deciding whether to ignore the
            // error.
            get { return _fileBeingDownloaded; }
            set 
            { 
                // Setting the same file again does not refill the retry budget.
                if(_fileBeingDownloaded != value)
                {
                    _fileBeingDownloaded = value;
                    // A new file gets the full retry budget again.
                    RetryDownloadAttemptsLeft = _retryDownloadAttempts;
                }
 
            }
        }

        /// <summary>
        /// Gets/Sets the Download Timeout in Milliseconds.
        /// </summary>
        public int Timeout { get; private set; }

        /// <summary>
        /// Find the server.
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        protected override WebRequest GetWebRequest(Uri address)
        {
            // Changes only HTTP requests; other request types are returned unchanged.
            var request = base.GetWebRequest(address);
            var httpWebRequest = request as HttpWebRequest;
            // The request timeouts are set only when an inactivity timeout is configured.
            if (httpWebRequest != null && Timeout > 0)
            {
                // One second longer than the inactivity timer, so the timer normally cancels
                // first. Example: 30000 ms gives a request timeout of 31000 ms.
                httpWebRequest.ReadWriteTimeout = httpWebRequest.Timeout = Timeout + 1000;

                // Closing the connection after each request avoids reusing pooled connections, for
                // cases where that is not wanted.
                if (!Properties.Settings.Default.PersistentConnection_KeepAlive)
                {
                    //Close the persistent connection
                    httpWebRequest.KeepAlive = false;
                }                
            }
            // Returned even when it is not an HTTP request, so other request types still work.
            return request;
        }

        /// <summary>
        /// Starts the download.
        /// </summary>
        /// <param name="address">The address of the file to download.</param>
        /// <param name="fileName">The calculated filename with dir path.</param>
        public void DownloadFileAsync(Uri address, string fileName)
        {
            // The timer and the retry target are only set up when a timeout exists; with no
            // timeout, RetryDownload has no saved address to use.
            if (Timeout > 0)
            {
                // Cleared so that a timeout from an earlier attempt is not reported again.
                IsTimeoutElapsed = false;

                // If no progress arrives within Timeout ms, the timer cancels the download.
                _timer.Start();   //Start the timer when the download begins (System.Timers)
                // Saved so that RetryDownload can repeat this same request.
                _lastAddress = address;
                _lastFileName = fileName;
            }

            // WebClient allows only one operation at a time, so callers must not start a download
            // while IsBusy is true.
            base.DownloadFileAsync(address, fileName);
        }

        /// <summary>
        /// Starts the download.
        /// </summary>
        /// <param name="address">The address of the file to download.</param>
        /// <param name="fileName">The calculated filename with dir path.</param>
        /// <param name="userToken"></param>
        public void DownloadFileAsync(Uri address, string fileName, object userToken)
        {
            // Same timer and retry setup as the overload without a token; the token itself is not
            // saved for retries.
            if (Timeout > 0)
            {
                IsTimeoutElapsed = false;

                _timer.Start();   //Start the timer when the download begins (System.Timers)
                _lastAddress = address;
                _lastFileName = fileName;
            }

            // Retries through RetryDownload use the overload without a token, so the token does
            // not reach later completion events.
            base.DownloadFileAsync(address, fileName, userToken);
        }

        /// <summary>
        /// Occurs after the time limit has elapsed.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnTimeoutElapsed(Object source, ElapsedEventArgs e)
        {
            // Set before cancelling, so the completion handler can tell a timeout from a user
            // cancel.
            IsTimeoutElapsed = true;
            // Raises the completion event with Cancelled set; the timer runs on a thread-pool
            // thread.
            this.CancelAsync();
        }

        /// <summary>
        /// Restarts the timeout whenever the download makes progress.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IgWebClient_OnDownloadProgressChanged(Object sender, DownloadProgressChangedEventArgs e)
        {
            // Every progress event restarts the inactivity window.
            resetTimeout();  
        }
    }
}
