// The stand-in for Visual Studio, the host of the package in parts 065 + 066 (the IDE can't run here).
// It does what the IDE does with the package: opens a solution (Solution/, through the automation
// model stand-in of stubs/VsHost), finds the package class in Infragistics.VSExtension.dll by its
// registration, creates it, sites it (SetSite, which calls its Initialize) with the shell stand-in of
// stubs/VsHost that serves the shell and the DTE, tells it that the shell is ready, invokes its menu
// commands, and closes the solution. As the update server and the usage collector named by the
// package's settings (App.config: 127.0.0.1:8765), it serves the files in Server/ and prints the usage
// reports that arrive.
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;

namespace VsHost
{
	static class Program
	{
		[STAThread]
		static int Main()
		{
			string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
			HostSolution solution = new HostSolution(Path.Combine(dir, "Solution", "Web.sln"), Path.Combine(dir, "Solution", "Web"), "Web", "Infragistics.Web.Mvc,5.14.1");
			Console.WriteLine("Opened " + solution.Dte.Solution.FullName);

			Assembly vsix = Assembly.LoadFrom(Path.Combine(dir, "Infragistics.VSExtension.dll"));
			Type packageType = vsix.GetTypes().FirstOrDefault(t => typeof(Package).IsAssignableFrom(t) && t.IsDefined(typeof(PackageRegistrationAttribute), false));
			if (packageType == null)
			{
				Console.WriteLine("Infragistics.VSExtension.dll holds no package class.");
				return 1;
			}

			// What the product's installer and the user's consent leave in the registry: an installer
			// for the package's menu, the usage reports turned on, and the toolbox extension of
			// Server/Packages.xml installed at build 20141.2000 (the IDE's extension manager lists it).
			WriteDefaultValue(Registry.ClassesRoot, @"Infragistics\Installer\2014.1\PlatformInstaller", "/bin/echo");
			using (RegistryKey extensions = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\VisualStudio\17.0\ExtensionManager\ExtensionTypes"))
				extensions.SetValue("5F3C2A1B-0000-4000-8000-000000000065,14.1.20141.2000", "");
			using (RegistryKey feedback = Registry.CurrentUser.CreateSubKey(@"Software\Infragistics\Feedback"))
			{
				feedback.SetValue("AnonymousFeedback", "True");
				feedback.SetValue("ID", Guid.NewGuid().ToString());
			}

			string telemetryUrl = ((ClientSettingsSection)ConfigurationManager.GetSection("applicationSettings/Infragistics.VSExtension.Properties.Settings")).Settings.Get("TelemetryUrl").Value.ValueXml.InnerText;
			HttpListener server = new HttpListener();
			server.Prefixes.Add(telemetryUrl.Substring(0, telemetryUrl.IndexOf('/', 8) + 1));
			server.Start();
			ThreadPool.QueueUserWorkItem(delegate { Serve(server, Path.Combine(dir, "Server")); });

			Package package = (Package)Activator.CreateInstance(packageType);
			List<IVsShellPropertyEvents> shellEvents = new List<IVsShellPropertyEvents>();
			HostShell shell = new HostShell();
			shell.Add(typeof(SVsShell), HostObject.Create<IVsShell>(new Dictionary<string, object> {
				{ "GetProperty", (Func<object[], object>)(a => { a[1] = false; return 0; }) },
				{ "AdviseShellPropertyChanges", (Func<object[], object>)(a => { shellEvents.Add((IVsShellPropertyEvents)a[0]); a[1] = (uint)shellEvents.Count; return 0; }) },
				{ "UnadviseShellPropertyChanges", (Func<object[], object>)(a => 0) } }));
			shell.Add(typeof(SDTE), solution.Dte);
			((IVsPackage)package).SetSite(shell);
			Console.WriteLine("Initialized " + packageType.FullName);
			foreach (IVsShellPropertyEvents sink in shellEvents.ToArray())
				sink.OnShellPropertyChange((int)__VSSPROPID.VSSPROPID_Zombie, false);
			// The IDE runs on while the package's first, scheduled update check works in the background.
			Idle(3);

			// The command set and ids of the package's menu (its .vsct): five commands, then the installers.
			Guid commandSet = (Guid)vsix.GetType("Infragistics.VSExtension.GuidList").GetField("guidInfragistics_VSExtensionCmdSet").GetValue(null);
			IMenuCommandService commands = (IMenuCommandService)((IServiceProvider)package).GetService(typeof(IMenuCommandService));
			foreach (int id in new[] { 261, 262, 263, 264, 0x109, 0x10a, 256 })
			{
				MenuCommand command = commands.FindCommand(new CommandID(commandSet, id));
				if (command == null)
					continue;
				OleMenuCommand oleCommand = command as OleMenuCommand;
				if (oleCommand != null)
					oleCommand.OleStatus.ToString(); // the shell asks for the status, and so the text, before it shows the menu
				Console.WriteLine("Command " + id + (oleCommand != null ? " \"" + oleCommand.Text + "\"" : ""));
				try
				{
					command.Invoke();
				}
				catch (Exception e)
				{
					Console.WriteLine("  " + e.GetBaseException().Message);
				}
			}

			// Lets the update check's window run, and the usage reports arrive.
			Idle(10);
			solution.Close();
			Console.WriteLine("Closed the solution");
			Thread.Sleep(2000);
			server.Stop();
			return 0;
		}

		static void Idle(int seconds)
		{
			for (int i = 0; i < seconds * 10; i++)
			{
				Application.DoEvents();
				Thread.Sleep(100);
			}
		}

		static void WriteDefaultValue(RegistryKey root, string key, string value)
		{
			using (RegistryKey installer = root.CreateSubKey(key))
				installer.SetValue("", value);
		}

		static void Serve(HttpListener server, string folder)
		{
			while (server.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = server.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				if (context.Request.HttpMethod == "PUT")
					Console.WriteLine("Usage report: " + new StreamReader(context.Request.InputStream).ReadToEnd());
				else
				{
					string file = Path.Combine(folder, context.Request.Url.AbsolutePath.TrimStart('/'));
					context.Response.StatusCode = File.Exists(file) ? 200 : 404;
					if (File.Exists(file))
						context.Response.OutputStream.Write(File.ReadAllBytes(file), 0, (int)new FileInfo(file).Length);
				}
				context.Response.Close();
			}
		}
	}
}
