// PkgCmdID.cs
// MUST match PkgCmdID.h

namespace Infragistics.VSExtension
{
    /// <summary>
    /// Every constant is a uint command ID. 0x102 to 0x104 are not assigned here, so a new ID must
    /// avoid 0x100, 0x101 and 0x105 through 0x109.
    /// </summary>
    static class PkgCmdIDList
    {
        public const uint cmdidCheckForUpdates = 0x100;
        public const uint cmdidUpdates = 0x101;
        public const uint cmdidSubCommandHelp_NA = 0x105;
        public const uint cmdidSamplesCommand = 0x106;
        public const uint cmdidBugCommand = 0x107;
        public const uint cmdidFeatureRequestCommand = 0x108;
        public const uint cmdidDinamycList_NetAdvantage = 0x109;
    };
}
