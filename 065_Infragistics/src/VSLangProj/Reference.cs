/*
 * Embedded COM type for a project reference that exposes its name and version as read-only BSTR
 * strings, fetched by dispatch ID.
 */
using System.Runtime.InteropServices;

namespace VSLangProj {
    [ComImport]
    [Guid("35D6FB50-35B6-4C81-B91C-3930B0D95386")]
    [TypeIdentifier]
    public interface Reference {
        string Name { [DispId(5)][return: MarshalAs(UnmanagedType.BStr)] get; }
        string Version { [DispId(22)][return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
