namespace Infragistics.Wrapper.Core.Logging
{
    /// <summary>
    /// The level of a logged message.
    /// </summary>
    public enum DiagnosticLoggingLevel
    {
        /// <summary>
        /// Higher numbers mean more detail, from Off at 0 up to Verbose at 6.
        /// </summary>
        Verbose = 6,
        Info = 5,
        Warning = 4,
        Error = 3,
        Success = 2,
        Help = 1,
        Off = 0,
    }
}
