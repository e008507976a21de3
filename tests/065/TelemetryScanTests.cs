/*
 * Each fact writes pages into a temporary solution and hands it to Scan, which points the
 * telemetry address at a free loopback port and turns on anonymous feedback in the registry. Scan
 * then builds a SolutionListener over a shell whose advise handler captures the listener's event
 * sink. Firing the zombie change on that sink starts the watch. The check then pulls reports one
 * PUT at a time with Receive and matches their text by substring. Teardown runs in finally, so a
 * failed assertion still leaves the registry clean.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Infragistics.VSExtension;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using VsHost;
using Xunit;

namespace Tests
{
    public class TelemetryScanTests
    {
        /// <summary>
        /// Accepts one request, waiting at most 20 seconds; the report must be a PUT, and closing
        /// the response sends the reply so the sender is not left waiting.
        /// </summary>
        static string Receive(HttpListener listener)
        {
            IAsyncResult pending = listener.BeginGetContext(null, null);
            Assert.True(pending.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(20)), "no report arrived");
            HttpListenerContext context = listener.EndGetContext(pending);
            Assert.Equal("PUT", context.Request.HttpMethod);
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            context.Response.Close();
            return body;
        }

        /// <summary>
        /// Serves the telemetry address on this machine with anonymous feedback turned on, lets a listener watch
        /// <paramref name="solution"/> from the moment the shell leaves its zombie state, and hands the HTTP
        /// listener that receives its reports to <paramref name="check"/>.
        /// </summary>
        static void Scan(HostSolution solution, Action<HttpListener> check)
        {
            // Binding port 0 lets the system pick a free port, which is read back and released so
            // HttpListener can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            // The root prefix covers every path on that port, including /collect below.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Infragistics.VSExtension.Properties.Settings.Default.TelemetryUrl = "http://127.0.0.1:" + port + "/collect";
            using (RegistryKey feedback = Registry.CurrentUser.CreateSubKey(@"Software\Infragistics\Feedback"))
            {
                feedback.SetValue("AnonymousFeedback", "True");
                // This ID is echoed as the GUID field of each report, as the second fact checks.
                feedback.SetValue("ID", "7d1c");
            }
            try
            {
                IVsShellPropertyEvents sink = null;
                // a[0] is the sink being advised and a[1] the cookie out parameter; sink stays
                // null until advise is called.
                IVsShell shell = HostObject.Create<IVsShell>(new Dictionary<string, object> {
                    { "AdviseShellPropertyChanges", (Func<object[], object>)(a => { sink = (IVsShellPropertyEvents)a[0]; a[1] = 1u; return 0; }) },
                    { "UnadviseShellPropertyChanges", (Func<object[], object>)(a => 0) } });
                // Constructing the listener is what advises, so sink is set by the time the next
                // line uses it; otherwise that line would throw on null.
                new SolutionListener(shell, solution.Dte);
                // The shell leaves its zombie state: the listener starts watching the solution.
                sink.OnShellPropertyChange((int)__VSSPROPID.VSSPROPID_Zombie, false);
                check(listener);
            }
            finally
            {
                listener.Stop();
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Infragistics\Feedback");
            }
        }

        [Fact]
        public void APageNamingTheHelperAfterItsLastCallEndsItsScanAndTheNextPageIsReported()
        {
            string dir = Path.Combine(Path.GetTempPath(), "telemetry-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Web", "Views"));
            // About.cshtml calls Grid once and then names the helper only inside a Razor comment,
            // after its last call; Index.cshtml must still be reported after that page.
            File.WriteAllText(Path.Combine(dir, "Web", "Views", "About.cshtml"), "@(Html.Infragistics().Grid(Model))\n@* built with Html.Infragistics *@");
            File.WriteAllText(Path.Combine(dir, "Web", "Views", "Index.cshtml"), "<p>@Html.Infragistics().Tree()</p>");
            HostSolution solution = new HostSolution(Path.Combine(dir, "Web.sln"), Path.Combine(dir, "Web"), "Web", "Infragistics.Web.Mvc,5.14.1");

            Scan(solution, listener =>
            {
                // The two reports arrive in no fixed order, so each control is looked for across
                // both.
                string[] reports = { Receive(listener), Receive(listener) };
                Assert.Contains(reports, r => r.Contains("\"Control\":\"Grid\""));
                Assert.Contains(reports, r => r.Contains("\"Control\":\"Tree\""));
                solution.Close();
            });
        }

        [Fact]
        public void OpeningAndClosingASolutionReportsTheControlsItsPagesUse()
        {
            string dir = Path.Combine(Path.GetTempPath(), "telemetry-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Web", "Views"));
            File.WriteAllText(Path.Combine(dir, "Web", "Views", "Index.cshtml"), "@(Html.Infragistics().Grid(Model))\n<p>@Html.Infragistics().DatePicker()</p>");
            File.WriteAllText(Path.Combine(dir, "Web", "Home.cs"), "class Home { string s = \"Html.Infragistics().Chart(\"; }");
            // The project folder is dir/Web, so Templates/Page.aspx lies outside it until it is
            // added from the template.
            Directory.CreateDirectory(Path.Combine(dir, "Templates"));
            File.WriteAllText(Path.Combine(dir, "Templates", "Page.aspx"), "<%= Html.Infragistics().Tree() %>");
            HostSolution solution = new HostSolution(Path.Combine(dir, "Web.sln"), Path.Combine(dir, "Web"), "Web", "Infragistics.Web.Mvc,5.14.1");

            Scan(solution, listener =>
            {
                string[] reports = { Receive(listener), Receive(listener) };
                Assert.Contains(reports, r => r.Contains("\"Control\":\"Grid\""));
                Assert.Contains(reports, r => r.Contains("\"Control\":\"DatePicker\""));
                Assert.All(reports, r => Assert.Contains("\"Product\":\"IgniteUI ASP.NET MVC\",", r));
                // The expected text includes the spacing of the report body, such as the space
                // after each comma, so it must match exactly.
                Assert.All(reports, r => Assert.Contains("\"Version\":\"5.14.1\", \"Who\":\"Infragistics.Web.Mvc, Infragistics.Web.Mvc, 5.14.1\", \"What\":\"In Use\", \"GUID\":\"7d1c\"", r));

                // A page added while the solution is open is reported when it closes.
                solution.Project.ProjectItems.AddFromTemplate(Path.Combine(dir, "Templates", "Page.aspx"), "New.aspx");
                solution.Close();
                Assert.Contains("\"Control\":\"Tree\"", Receive(listener));
            });
        }
    }
}
