/*
 * Embedded COM view of a project that exposes only its References collection, read at dispatch ID
 * 1.
 */
using System.Runtime.InteropServices;

namespace VSLangProj {
    [ComImport]
    [Guid("2CFB826F-F6BF-480D-A546-95A0381CC411")]
    [TypeIdentifier]
    public interface VSProject {
        References References { [DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
