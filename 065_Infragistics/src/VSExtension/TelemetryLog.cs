/*
 * Reports a project reference's use as a JSON record on a background thread: SendWebRequest queues
 * ThreadSendWebRequest on the thread pool, which builds the body from a RequestData and PUTs it to
 * the configured telemetry URL. The send only happens when the registry allows it. The feedback
 * flag, logging flag and ID are read lazily from the current user's Feedback registry key by
 * InitFeedbackInfo, the first time SendFeedback, Logging or Guid is read while the ID is still
 * null. When logging is on, progress, the body and any exception are appended to a temp-folder
 * text file under a lock.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace Infragistics.VSExtension
{
	/// <summary>
	/// Who supplies the reference name and version for the body; What, Product and Control are
	/// inserted into the JSON exactly as given.
	/// </summary>
	class RequestData
	{
		public VSLangProj.Reference Who { get; set; }
		public string What { get; set; }
		public string Product { get; set; }
		public string Control { get; set; }

		public RequestData() { }
		public RequestData(VSLangProj.Reference who, string what)
		{
			this.Who = who;
			this.What = what;
		}
	}

	internal static class TelemetryLog
	{
		/// <summary>
		/// Serializes log writes, because several queued work items can call Log at the same time.
		/// </summary>
		private static readonly object _object = new object();
		
		private static bool _sendFeedback = false;
		private static bool _logging = false;
		/// <summary>
		/// Null means the settings have not been loaded yet; it becomes string.Empty when the key
		/// exists but has no ID value.
		/// </summary>
		private static string _guid = null;

		private static string GetProductName(VSLangProj.Reference reference)
		{
			return reference.Name;
		}

		private static string GetProductVersion(VSLangProj.Reference reference)
		{
			return reference.Version;
		}

		internal static void SendWebRequest(RequestData requestData)
		{
			// Returns at once, and the worker catches its own exceptions, so a failed report never
			// reaches the caller.
			System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(ThreadSendWebRequest), requestData);
		}

		internal static void Log(string textToLog)
		{
			lock (_object)
			{
				using (StreamWriter sw = File.AppendText(Path.GetTempPath() + "IGTelemetryLog.txt"))
				{
					sw.WriteLine(DateTime.Now.ToString() + ": " + textToLog);
				}
			}
		}

		/// <summary>
		/// Reads the same AnonymousFeedback value as InitFeedbackInfo, but freshly on each call and
		/// without caching; it returns false when the key or the value is missing.
		/// </summary>
		internal static bool CollectAnonymousFeedback()
		{
			bool collect = false;
			RegistryKey feedbackKey = Registry.CurrentUser.OpenSubKey(@"Software\Infragistics\Feedback");
			if (feedbackKey != null)
			{
				Object reg = feedbackKey.GetValue("AnonymousFeedback");
				if (reg != null)
				{
					collect = Convert.ToBoolean(reg);
				}
			}
			return collect;
		}

		internal static bool SendFeedback
		{
			get
			{
				if (_guid == null)
				{
					InitFeedbackInfo();
				}
				return _sendFeedback;
			}
		}

		internal static bool Logging
		{
			get
			{
				if (_guid == null)
				{
					InitFeedbackInfo();
				}
				return _logging;
			}
		}

		internal static string Guid
		{
			get
			{
				if (_guid == null)
				{
					InitFeedbackInfo();
				}
				return _guid;
			}
		}

		/// <summary>
		/// If the key is absent, every field keeps its default (false, false, null), so the next
		/// property read runs this again.
		/// </summary>
		private static void InitFeedbackInfo()
		{
			RegistryKey feedbackKey = Registry.CurrentUser.OpenSubKey(@"Software\Infragistics\Feedback");
			if (feedbackKey != null)
			{
				Object reg = feedbackKey.GetValue("AnonymousFeedback");
				if (reg != null)
				{
					_sendFeedback = Convert.ToBoolean(reg);
				}

				Object reg2 = feedbackKey.GetValue("Logging");
				if (reg2 != null)
				{
					_logging = Convert.ToBoolean(reg2);
				}

				Object reg3 = feedbackKey.GetValue("ID");
				if (reg3 != null)
				{
					_guid = Convert.ToString(reg3);
				}
				else
				{
					_guid = string.Empty;
				}
			}
		}

		internal static void ThreadSendWebRequest(object stateInfo)
		{
			try
			{
				var requestData = (RequestData)stateInfo;
				
				// Both version variables come from Version, and both name variables from Name. A
				// reference named "A" at "1.0" gives a Who of "A, A, 1.0".
				var who_version = GetProductVersion(requestData.Who);
				var who_name = GetProductName(requestData.Who);
				var product_dll_version = GetProductVersion(requestData.Who);
				var what_dll = requestData.Who.Name;
				
                if (Logging)
                    Log("Start: " + who_name);
				
				string Product = requestData.Product;
				string Control = requestData.Control;
				
				string content = "{\"Product\":\"" + Product + "\",\"Control\":\"" + Control + "\", \"Version\":\"" + who_version + "\", \"Who\":\"" + what_dll + ", " + who_name + ", " + product_dll_version + "\", \"What\":\"" + requestData.What + "\", \"GUID\":\"" + Guid + "\"}";
                if (Logging)
                    Log(content);
				
				if (SendFeedback)
				{
					var request = (HttpWebRequest)WebRequest.Create(Properties.Settings.Default.TelemetryUrl);
					request.ContentType = "application/json";
					request.Method = "PUT";
					request.KeepAlive = false;
						
					var encoding = new ASCIIEncoding();
					byte[] bytes = encoding.GetBytes(content);
		
					// The length is a byte count; ASCII encodes one byte per character, so it
					// equals content.Length.
					request.ContentLength = bytes.Length; // Set the content length for the request
		
				    using(Stream stream = request.GetRequestStream())
					    stream.Write(bytes, 0, bytes.Length);
				    // Reading the response completes the request and frees its connection for the
				    // next report.
				    request.GetResponse().Close();
		}
				
                if (Logging)
                    Log("End: " + who_name);
			}
			catch (Exception e)
			{
                if (Logging)
                    Log(e.ToString());
			}
		}
	}
}
