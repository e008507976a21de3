/*
 * Embedded COM collection of Reference objects that can be enumerated, or indexed through Item,
 * which is the default member at dispatch ID 0.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace VSLangProj {
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [Guid("B8758EE4-0553-4BC9-8432-440449D35C14")]
    public interface References : IEnumerable {
        /// <summary>
        /// The index is marshaled as a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        Reference Item([In][MarshalAs(UnmanagedType.Struct)] object index);
    }
}
