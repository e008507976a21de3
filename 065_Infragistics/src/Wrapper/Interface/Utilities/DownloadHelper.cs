/*
 * Formats byte counts for display and checks whether network resources can be reached before a
 * download. FormatByte turns a size into a number with a unit. The TryGetResource overloads send
 * an HTTP request and reduce the outcome to a status code; the shorter overloads fill in the
 * timeout, URL and proxy from Settings.Default and WrapperSettings. IsHostReachable resolves a
 * host and pings its addresses. InternetConnectionAvailable asks an interop helper for the
 * connection state and falls back to the .NET network check. The methods share no state and read
 * settings at call time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Infragistics.VSExtension.Properties;
using Infragistics.Wrapper.Core.InfoObjects.PackageObjects;
using Infragistics.Wrapper.Core.Logging;
using Infragistics.Wrapper.Interface.Utilities;

namespace Infragistics.Wrapper.Interface.Utilities
{
    public class DownloadHelper
    {
        /// <summary>
        /// Picks the first unit whose upper bound the size is below and divides by that unit's
        /// power of 1024; for example 1536 is below 1024*1024, so it becomes 1.5 KB.
        /// </summary>
        public static string FormatByte(long bytes, int rounding = 2)
        {
            double newByteAmount = bytes;
            // Values below 1024, including negative ones, skip unit scaling and print as the whole
            // number followed by the localized word for bytes.
            if (newByteAmount < 1024)
            {
                return bytes + " " + SR.GetString("IWI_Bytes");
            }

            double dblBytes;
            string bytesAmount;
            if (newByteAmount < 1024 * 1024)
            {
                bytesAmount = "KB";
                dblBytes = newByteAmount / 1024;
            }
            else if (newByteAmount < 1024 * 1024 * 1024)
            {
                bytesAmount = "MB";
                dblBytes = newByteAmount / (1024 * 1024);
            }
            else if (newByteAmount < (long)1024 * 1024 * 1024 * 1024)
            {
                bytesAmount = "GB";
                dblBytes = newByteAmount / (1024 * 1024 * 1024);
            }
            else if (newByteAmount < (long)1024 * 1024 * 1024 * 1024 * 1024)
            {
                bytesAmount = "TB";
                // From TB upward the divisor contains a double literal, so the product is computed
                // in floating point; the GB and higher bounds are cast to long because they exceed
                // the int range.
                dblBytes = newByteAmount / (1024 * 1024 * 1024 * 1024.0);
            }
            else if (newByteAmount < (long)1024 * 1024 * 1024 * 1024 * 1024 * 1024)
            {
                bytesAmount = "PB";
                dblBytes = newByteAmount / (1024.0 * 1024 * 1024 * 1024 * 1024);
            }
            else
            {
                bytesAmount = "EB";
                dblBytes = newByteAmount / (1024.0 * 1024 * 1024 * 1024 * 1024 * 1024);
            }

            // Math.Round applies the caller's rounding, then the "0.00" format prints two
            // decimals, so 1.5 appears as "1.50" and 1536 bytes as "1.50 KB".
            return Math.Round(dblBytes, rounding).ToString("0.00") + " " + bytesAmount;
        }

        public static HttpStatusCode TryGetResource(string resourceUrl, IWebProxy proxy)
        {
            return TryGetResource(resourceUrl, proxy, Settings.Default.DownloadTimeout);
        }

        public static HttpStatusCode TryGetResource()
        {
            // Probes the configured test-connection URL through the wrapper's proxy, using the
            // test-connection timeout instead of the download timeout.
            return TryGetResource(Settings.Default.TestConnectionUrl, WrapperSettings.ProxyInformation, Settings.Default.TestConnectionTimeout);
        }

        /// <summary>
        /// Returns the HTTP status even for error responses. SeeOther stands for any failure with
        /// no HTTP response, such as DNS or timeout errors. The success response is disposed after use.
        /// </summary>
        public static HttpStatusCode TryGetResource(string resourceUrl, IWebProxy proxy, int timeoutMilliSeconds)
        {
            HttpWebRequest request;
            try
            {
                // Only WebException is caught below, so an invalid URL rejected by Create, or a
                // non-HTTP scheme failing the HttpWebRequest cast, reaches the caller as an
                // exception.
                request = (HttpWebRequest)WebRequest.Create(resourceUrl);
                request.Proxy = proxy;
                request.Timeout = timeoutMilliSeconds;
                // Lets the server authenticate the request as the current Windows user if it asks
                // for credentials.
                request.Credentials = CredentialCache.DefaultNetworkCredentials;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode;
                }
            }
            catch (WebException e)
            {
                // Protocol errors such as 404 or 500 arrive as a WebException that carries the
                // response, so their real code is returned instead of the no-response marker.
                var response = e.Response as HttpWebResponse;
                if (response != null)
                {
                    return response.StatusCode;
                }
                return HttpStatusCode.SeeOther; // redirect because we where unable to reach the specified URL for some reason
            }
        }

        // ping addresses first to see if it is actually reachable first
        public static bool IsHostReachable(string host)
        {
            bool isReachable = false;
            var pingSender = new Ping();

            try
            {
                // Addresses are tried in the order DNS returns them, and the loop stops at the
                // first successful reply; a DNS failure, a ping exception or an empty address list
                // all leave the result false.
                var addresses = Dns.GetHostAddresses(host);
                foreach (var address in addresses)
                {
                    PingReply reply = pingSender.Send(address, Settings.Default.TestConnectionTimeout);
                    if (reply.Status == IPStatus.Success)
                    {
                        isReachable = true;
                        break;
                    }
                }
            }
            catch { }

            return isReachable;
        }

        public static bool InternetConnectionAvailable()
        {
            try
            {
                InteropUtility.InternetConnectionState flags;
                bool connected = InteropUtility.IsConnectedToInternet(out flags);
                // Despite its name, proxy only records that the OFFLINE flag is clear; the
                // connection counts as available when the interop call reports connected and that
                // flag is not set.
                bool proxy = (flags & InteropUtility.InternetConnectionState.INTERNET_CONNECTION_OFFLINE) == InteropUtility.InternetConnectionState.INTERNET_CONNECTION_OFFLINE ? false : true;
                return connected && proxy;
            }
            catch
            {
                // If the interop call fails, the method falls back to whether any network
                // interface is up, which does not prove internet access.
                return NetworkInterface.GetIsNetworkAvailable();
            }
        }

        /// <summary>
        /// Reports an interface as wireless by its type, as cable when its lower-cased name
        /// contains "local area connection", and otherwise as unknown.
        /// </summary>
        string GetNetworkType(NetworkInterface networkInterface)
        {
            if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
            {
                return "Wireless";
            }

            else if (networkInterface.Name.ToLower().Contains("local area connection"))
            {
                return "Cable";
            }
            else
            {
                return "Unknown";
            }
        }
    }
}
