
namespace Infragistics.Wrapper.Core.Logging.Loggers
{
    /// <summary>
    /// Base class for all message logger objects.
    /// </summary>
    public abstract class MessageLogger
    {
        /// <summary>
        /// Gets the diagnostics logging level.
        /// </summary>
        /// <value>The current <see cref="DiagnosticLoggingLevel"/></value>
        public abstract DiagnosticLoggingLevel LoggingLevel { get; }
    }
}
