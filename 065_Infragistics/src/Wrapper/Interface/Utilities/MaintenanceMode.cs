/*
 * Setup operations, where FirstInstall is pinned to zero and the others count up in order.
 */
namespace Infragistics.Wrapper.Interface.Utilities {
    public enum MaintenanceMode {
        FirstInstall = 0,
        Modify,
        Repair,
        Uninstall,
        UpdateKey,
        ApplyUpdatesOnly,
        /// <summary>
        /// Being last, Unknown has the value 6.
        /// </summary>
        Unknown
    }
}
