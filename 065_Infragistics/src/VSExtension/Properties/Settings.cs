/*
 * Gives typed access to the package's user-scoped settings. Every property reads and writes the
 * ApplicationSettingsBase indexer under a key equal to its own name, and casts the stored object
 * to the property's type. One shared instance is reached through Default. Where the user's
 * configuration holds no value, the DefaultSettingValue text is converted to the property's type,
 * so "30000" becomes the int 30000. Assignments stay in memory until Save, inherited from
 * ApplicationSettingsBase, writes them to the user's configuration.
 */
namespace Infragistics.VSExtension.Properties {
    
    
    /// <summary>
    /// The package's user settings: where the update check reads its XML from, how it downloads and
    /// tests the connection, the proxy, and where usage reports go. The update launcher copies the
    /// options page's values over them.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized marks the new instance for synchronized access and returns that same
        /// object, which is why the cast back to Settings holds; the static initializer builds it
        /// once.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// All readers, such as the options page's constructor, get this one instance, so a value
        /// set through it is seen everywhere.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The product configuration XML: the releases and hotfixes offered online.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/ProductConfiguration.xml")]
        public string AutoUpdatesXmlUrl {
            get {
                // The key string must match the property name exactly; a key with no defined
                // setting makes the indexer throw SettingsPropertyNotFoundException.
                return ((string)(this["AutoUpdatesXmlUrl"]));
            }
            set {
                this["AutoUpdatesXmlUrl"] = value;
            }
        }
        
        /// <summary>
        /// Kept under its own key beside AutoUpdatesXmlUrl; the options page copies both.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/jp/ProductConfiguration.xml")]
        public string AutoUpdatesXmlUrlJP {
            get {
                return ((string)(this["AutoUpdatesXmlUrlJP"]));
            }
            set {
                this["AutoUpdatesXmlUrlJP"] = value;
            }
        }
        
        /// <summary>
        /// The packages XML: the products, their files and how each is found installed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/Packages.xml")]
        public string PackagesXmlUrl {
            get {
                return ((string)(this["PackagesXmlUrl"]));
            }
            set {
                this["PackagesXmlUrl"] = value;
            }
        }
        
        /// <summary>
        /// Paired with PackagesXmlUrl in the same way, and copied into the options page with it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/jp/Packages.xml")]
        public string PackagesXmlUrlJP {
            get {
                return ((string)(this["PackagesXmlUrlJP"]));
            }
            set {
                this["PackagesXmlUrlJP"] = value;
            }
        }
        
        /// <summary>
        /// Copied into the options page's hidden DownloadUrl when the page is constructed.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/")]
        public string DownloadUrl {
            get {
                return ((string)(this["DownloadUrl"]));
            }
            set {
                this["DownloadUrl"] = value;
            }
        }
        
        /// <summary>
        /// Milliseconds without progress before a download is given up.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30000")]
        public int DownloadTimeout {
            // The cast unboxes the stored int; the default of 30000 ms is 30 seconds.
            get {
                return ((int)(this["DownloadTimeout"]));
            }
            set {
                this["DownloadTimeout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int RetryDownloadAttempts {
            // Defaults to 3 and is copied into the options page unchanged.
            get {
                return ((int)(this["RetryDownloadAttempts"]));
            }
            set {
                this["RetryDownloadAttempts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PersistentConnection_KeepAlive {
            // Defaults to false.
            get {
                return ((bool)(this["PersistentConnection_KeepAlive"]));
            }
            set {
                this["PersistentConnection_KeepAlive"] = value;
            }
        }
        
        /// <summary>
        /// Fetched to test the connection and the proxy.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/")]
        public string TestConnectionUrl {
            // Goes with TestConnectionPingHost and TestConnectionTimeout, which the options page
            // copies alongside it.
            get {
                return ((string)(this["TestConnectionUrl"]));
            }
            set {
                this["TestConnectionUrl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("updates.example")]
        public string TestConnectionPingHost {
            // Holds a bare host name rather than a URL like TestConnectionUrl.
            get {
                return ((string)(this["TestConnectionPingHost"]));
            }
            set {
                this["TestConnectionPingHost"] = value;
            }
        }
        
        /// <summary>
        /// Milliseconds.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int TestConnectionTimeout {
            // The default of 5000 ms gives a connection test five seconds.
            get {
                return ((int)(this["TestConnectionTimeout"]));
            }
            set {
                this["TestConnectionTimeout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseProxy {
            get {
                // Off by default; UseProxy and the proxy values below are not among the settings
                // the options page copies.
                return ((bool)(this["UseProxy"]));
            }
            set {
                this["UseProxy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoDetectProxy {
            get {
                // Defaults to true, the opposite of UseProxy's default.
                return ((bool)(this["AutoDetectProxy"]));
            }
            set {
                this["AutoDetectProxy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyAddressAndPort {
            get {
                // Holds the address and the port together in one string.
                return ((string)(this["ProxyAddressAndPort"]));
            }
            set {
                this["ProxyAddressAndPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyUserName {
            get {
                // The proxy's user name, password and domain are three separate string settings,
                // read the same way.
                return ((string)(this["ProxyUserName"]));
            }
            set {
                this["ProxyUserName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ProxyUserPassword {
            get {
                return ((string)(this["ProxyUserPassword"]));
            }
            set {
                this["ProxyUserPassword"] = value;
            }
        }
        
        /// <summary>
        /// "User Domain" stands for no domain.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("User Domain")]
        public string ProxyUserDomain {
            get {
                return ((string)(this["ProxyUserDomain"]));
            }
            set {
                this["ProxyUserDomain"] = value;
            }
        }
        
        /// <summary>
        /// Where the usage reports of the solution's pages are sent.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://telemetry.example/collect")]
        public string TelemetryUrl {
            // Unlike the update URLs, this value is not copied into the options page.
            get {
                return ((string)(this["TelemetryUrl"]));
            }
            set {
                this["TelemetryUrl"] = value;
            }
        }
    }
}
