using System;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Defines allowed modifications to a StockItem.
    /// </summary>
    [Flags]
    public enum StockItemModificationOption
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Allow removal of a tab. NOTE: This applies only to tabs.
        /// </summary>
        AllowTabRemove = 0x1,

        /// <summary>
        /// Allow caption updates on a tab. NOTE: This applies only to tabs.
        /// </summary>
        AllowTabModify = 0x2,

        /// <summary>
        /// Allow showing and hiding a tab. NOTE: This applies only to tabs.
        /// </summary>
        AllowTabShowHide = 0x4,

        /// <summary>
        /// Allow re-ordering a tab. NOTE: This applies only to tabs.
        /// </summary>
        AllowTabReposition = 0x8,

        /// <summary>
        /// Allow adding new groups to a tab. NOTE: This applies only to tabs.
        /// </summary>
        AllowTabAddGroups = 0x10,

        /// <summary>
        /// Allow changes to contextual group associations. NOTE: This applies only to tabs.
        /// </summary>
        AllowTabChangeContextualGroup = 0x20,

        /// <summary>
        /// Allow removal of a group. NOTE: This applies only to groups.
        /// </summary>
        AllowGroupRemove = 0x40,

        /// <summary>
        /// Allow caption updates on a group. NOTE: This applies only to groups.
        /// </summary>
        AllowGroupModify = 0x80,

        /// <summary>
        /// Allow showing and hiding a group. NOTE: This applies only to groups.
        /// </summary>
        AllowGroupShowHide = 0x100,

        /// <summary>
        /// Allow re-ordering of a group. NOTE: This applies only to groups.
        /// </summary>
        AllowGroupReposition = 0x200,

        /// <summary>
        /// Allow adding new tools to a group. NOTE: This applies only to groups.
        /// </summary>
        AllowGroupAddTools = 0x400,

        /// <summary>
        /// Allow removal of a tool. NOTE: This applies only to tools.
        /// </summary>
        AllowToolRemove = 0x800,

        /// <summary>
        /// Allow caption updates on a tool. NOTE: This applies only to tools.
        /// </summary>
        AllowToolModify = 0x1000,

        /// <summary>
        /// Allow showing and hiding a tool. NOTE: This applies only to tools.
        /// </summary>
        AllowToolShowHide = 0x2000,

        /// <summary>
        /// Allow re-ordering of a tool. NOTE: This applies only to tools.
        /// </summary>
        AllowToolReposition = 0x4000,

        /// <summary>
        /// Allow all modifications.
        /// </summary>
        All = 0x7FFF
    }

}
