/*
 * Writes diagnostic messages to one log file. The constructor makes sure the log folder exists and
 * builds the file path from that folder and a resource string; each call appends one line under a
 * lock. Dispose has nothing to release, since every append opens and closes the file.
 */
using System;
using System.IO;
using Infragistics.Wrapper.Interface;
using Infragistics.Wrapper.Interface.Utilities;

namespace Infragistics.Wrapper.Core.Logging.Loggers
{
    /// <summary>
    /// Appends each message, with its time and level, to the log file in the log files folder.
    /// </summary>
    public class FileLogger : MessageLogger, IUpgradeMessageLogger
    {
        /// <summary>
        /// The lock is static, so every FileLogger in the process writes one message at a time.
        /// </summary>
        private static readonly object locker = new object();
        private readonly DiagnosticLoggingLevel loggingLevel;

        public FileLogger(DiagnosticLoggingLevel loggingLevel)
        {
            this.loggingLevel = loggingLevel;
            Directory.CreateDirectory(WrapperSettings.LogFilesFolder);
            FileName = Path.Combine(WrapperSettings.LogFilesFolder, SR.GetString("IWI_LogFileName"));
        }

        public string FileName { get; private set; }

        public override DiagnosticLoggingLevel LoggingLevel
        {
            get { return loggingLevel; }
        }

        public void LogMessage(DiagnosticLoggingLevel importance, string message, bool newLine)
        {
            lock (locker)
                File.AppendAllText(FileName, DateTime.Now + " " + importance + ": " + message + (newLine ? Environment.NewLine : ""));
        }

        public void LogMessage(DiagnosticLoggingLevel importance, string message, bool newLine, params object[] args)
        {
            // string.Format throws FormatException when the message refers to more arguments than
            // args holds.
            LogMessage(importance, string.Format(message, args), newLine);
        }

        public void Dispose()
        {
        }
    }
}
