/*
 * Disposable logger contract that writes a message at a diagnostic level and may end the line; the
 * second overload also takes extra arguments.
 */
using System;

namespace Infragistics.Wrapper.Core.Logging {
    public interface IUpgradeMessageLogger:IDisposable {
        void LogMessage( DiagnosticLoggingLevel importance, string message, bool newLine);
        void LogMessage( DiagnosticLoggingLevel importance, string message, bool newLine, params object[] args);
    }
}
