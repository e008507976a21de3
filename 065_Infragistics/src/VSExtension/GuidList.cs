// Guids.cs
// MUST match guids.h
using System;

namespace Infragistics.VSExtension
{
    /// <summary>
    /// The package's guid (as in its Guid attribute and the .vsixmanifest) and the command set that
    /// the menu commands belong to.
    /// </summary>
    static class GuidList
    {
        public const string guidInfragistics_VSExtensionPkgString = "6c86e174-d254-4a1e-ad6f-a2fbdb7fbf81";
        public const string guidInfragistics_VSExtensionCmdSetString = "0c6e8a2e-5bd4-4d8c-9c1e-3f0f6c0e2a65";

        public static readonly Guid guidInfragistics_VSExtensionCmdSet = new Guid(guidInfragistics_VSExtensionCmdSetString);
    };
}
