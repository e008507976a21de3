using System;
using System.Collections.Generic;
using Infragistics.Wrapper.Core.Logging.Loggers;
using Infragistics.Wrapper.Interface;

namespace Infragistics.Wrapper.Core.Logging
{
    /// <summary>
    /// Hands each message to every logger added whose level takes it. A message may be the name of
    /// a string resource, formatted with the arguments given; other text is logged as it is.
    /// </summary>
    public static class MessageLoggerManager
    {
        private static readonly List<MessageLogger> loggers = new List<MessageLogger>();

        public static IEnumerable<MessageLogger> Loggers
        {
            get { lock (loggers) return loggers.ToArray(); }
        }

        public static void AddLogger(MessageLogger logger)
        {
            lock (loggers) loggers.Add(logger);
        }

        public static void LogMessage(DiagnosticLoggingLevel importance, string message)
        {
            LogMessage(importance, message, true);
        }

        public static void LogMessage(DiagnosticLoggingLevel importance, string message, bool newLine, params object[] args)
        {
            string text = SR.GetString(message, args);
            if (text.Length == 0)
                text = args != null && args.Length > 0 ? string.Format(message, args) : message;

            foreach (MessageLogger logger in Loggers)
            {
                IUpgradeMessageLogger upgradeLogger = logger as IUpgradeMessageLogger;
                // Off takes nothing; Verbose takes every level.
                if (upgradeLogger != null && importance != DiagnosticLoggingLevel.Off && importance <= logger.LoggingLevel)
                    upgradeLogger.LogMessage(importance, text, newLine);
            }
        }

        public static void LogException(DiagnosticLoggingLevel importance, Exception exception)
        {
            LogException(importance, exception, true);
        }

        public static void LogException(DiagnosticLoggingLevel importance, Exception exception, bool newLine)
        {
            LogMessage(importance, exception.ToString(), newLine);
        }
    }
}
