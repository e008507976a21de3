using Infragistics.Shared;

namespace Infragistics.Win.AppStyling.Runtime
{
    /// <summary>
    /// Holds only static properties. Each getter passes a fixed key to SR.GetString on every read
    /// and keeps no copy, so nothing here is cached.
    /// </summary>
    internal class LocalizedStrings
    {
		/// <summary>
		/// Gets the prompt to save dialog title.
		/// </summary>
		internal static string PromptToSaveDialogTitle
		{
			get
			{
				// Dialog keys come in pairs sharing one prefix, ..._Dialog_Title and
				// ..._Dialog_Text. The matching Text property uses the same prefix.
				return SR.GetString("PromptToSaveStyleLibrary_Dialog_Title");
			}
		}

		/// <summary>
		/// Gets the prompt to save dialog text.
		/// </summary>
		internal static string PromptToSaveDialogText
		{
			get
			{
				return SR.GetString("PromptToSaveStyleLibrary_Dialog_Text");
			}
		}

		/// <summary>
		/// Gets the default font string.
		/// </summary>
		internal static string DefaultFontString
		{
			get
			{
				return SR.GetString("AppearanceEditor_FontName_Default");
			}
		}

		/// <summary>
		/// Gets the default font size string.
		/// </summary>
		internal static string DefaultFontSizeString
		{
			get
			{
				return SR.GetString("AppearanceEditor_FontSize_Default");
			}
		}

		/// <summary>
		/// Gets the UI roles node text.
		/// </summary>
		internal static string UIRolesNodeText
		{
			get
			{
				return SR.GetString("RoleExplorer_Node_UIRoles");
			}
		}

		/// <summary>
		/// Gets the Component roles node text.
		/// </summary>
		internal static string ComponentRolesNodeText
		{
			get
			{
				return SR.GetString("RoleExplorer_Node_ComponentRoles");
			}
		}
		
		/// <summary>
		/// Gets the shared object roles node text
		/// </summary>
		internal static string SharedObjectRolesNodeText
		{
			get
			{
				return SR.GetString("RoleExplorer_Node_SharedObjects");
			}
		}

		/// <summary>
		/// Gets the prompt to delete resource dialog title.
		/// </summary>
		internal static string PromptToDeleteResourceDialogTitle
		{
			get
			{
				return SR.GetString("DeleteResource_Dialog_Title");
			}
		}

		/// <summary>
		/// Gets the prompt to delete resource dialog text.
		/// </summary>
		internal static string PromptToDeleteResourceDialogText
		{
			get
			{
				return SR.GetString("DeleteResource_Dialog_Text");
			}
		}

		/// <summary>
		/// Gets the prompt to change the default component style set dialog title.
		/// </summary>
		internal static string PromptToChangeDefaultComponentStyleSetTitle
		{
			get
			{
				return SR.GetString("ChangeComponentDefaultStyleSet_Dialog_Title");
			}
		}

		/// <summary>
		/// Gets the prompt to change the default component style set dialog text.
		/// </summary>
		internal static string PromptToChangeDefaultComponentStyleSetText
		{
			get
			{
				return SR.GetString("ChangeComponentDefaultStyleSet_Dialog_Text");
			}
		}
		
		/// <summary>
		/// Gets the role filter text for "Show All"
		/// </summary>
		internal static string RoleFilterShowAll
		{
			get
			{
				return SR.GetString("RoleExplorer_Filter_ShowAll");
			}
		}

		/// <summary>
		/// Gets the All components nodes text.
		/// </summary>
		internal static string AllComponentsNodeText
		{
			get
			{
				// The All, Inbox and Infragistics keys extend the RoleExplorer_Node_ComponentRoles
				// key used for the parent node text.
				return SR.GetString("RoleExplorer_Node_ComponentRoles_All");
			}
		}

		/// <summary>
		/// Gets the All inbox components nodes text.
		/// </summary>
		internal static string InboxComponentsNodeText
		{
			get
			{
				return SR.GetString("RoleExplorer_Node_ComponentRoles_Inbox");
			}
		}

		/// <summary>
		/// Gets the Infragistics components nodes text.
		/// </summary>
		internal static string InfragisticsComponentsNodeText
		{
			get
			{
				return SR.GetString("RoleExplorer_Node_ComponentRoles_Infragistics");
			}
		}


		/// <summary>
		/// Gets the prompt select filtered out role title.
		/// </summary>
		internal static string PromptSelectFilteredOutRoleTitle
		{
			get
			{
				return SR.GetString("SelectFilteredRole_Dialog_Title");
			}
		}

		/// <summary>
		/// Gets the prompt select filtered out role text.
		/// </summary>
		internal static string PromptSelectFilteredOutRoleText
		{
			get
			{
				return SR.GetString("SelectFilteredRole_Dialog_Text");
			}
		}

		/// <summary>
		/// Gets the prompt to delete color category dialog title.
		/// </summary>
		internal static string PromptToDeleteColorCategoryDialogTitle
		{
			get
			{
				return SR.GetString("DeleteColorCategory_Dialog_Title");
			}
		}

		/// <summary>
		/// Gets the prompt to delete color category dialog text.
		/// </summary>
		internal static string PromptToDeleteColorCategoryDialogText
		{
			get
			{
				return SR.GetString("DeleteColorCategory_Dialog_Text");
			}
		}

		/// <summary>
		/// Gets the prompt to delete style set dialog title.
		/// </summary>
		internal static string PromptToDeleteStyleSetDialogTitle
		{
			get
			{
				return SR.GetString("DeleteStyleSet_Dialog_Title");
			}
		}

		/// <summary>
		/// Gets the prompt to delete style set dialog text.
		/// </summary>
		internal static string PromptToDeleteStyleSetDialogText
		{
			get
			{
				return SR.GetString("DeleteStyleSet_Dialog_Text");
			}
		}

		/// <summary>
		/// Gets the message title for when a role is not valid for the current style set
		/// </summary>
		internal static string MessageRoleNotValidForCurrentStyleSetTitle
		{
			get
			{
				return SR.GetString("InvalidRoleForCurrentStyleSet_Dialog_Title");
			}
		}

		/// <summary>
		/// Gets the message for when a role is not valid for the current style set
		/// </summary>
		internal static string MessageRoleNotValidForCurrentStyleSetText
		{
			get
			{
				return SR.GetString("InvalidRoleForCurrentStyleSet_Dialog_Text");
			}
		}

		/// <summary>
		/// From here on each property has the same name as the key it passes, so a search for a key
		/// finds its accessor too. The keys are plain strings, so the compiler does not check a
		/// renamed key.
		/// </summary>
		internal static string PropertyEditor_BackgroundChunk_Title
		{
			get
			{
				return SR.GetString("PropertyEditor_BackgroundChunk_Title");
			}
		}

		internal static string PropertyEditor_BorderChunk_Title
		{
			get
			{
				return SR.GetString("PropertyEditor_BorderChunk_Title");
			}
		}

		internal static string PropertyEditor_FontChunk_Title
		{
			get
			{
				return SR.GetString("PropertyEditor_FontChunk_Title");
			}
		}

		internal static string PropertyEditor_ImageChunk_Title
		{
			get
			{
				return SR.GetString("PropertyEditor_ImageChunk_Title");
			}
		}

		internal static string PropertyEditor_OtherChunk_Title
		{
			get
			{
				return SR.GetString("PropertyEditor_OtherChunk_Title");
			}
		}

		internal static string PropertyEditor_PreviewChunk_Title
		{
			get
			{
				return SR.GetString("PropertyEditor_PreviewChunk_Title");
			}
		}

		internal static string PropertyEditor_ResourcesChunk_Title
		{
			get
			{
				return SR.GetString("PropertyEditor_ResourcesChunk_Title");
			}
		}

		internal static string RoleEditor_CommonComponentProperties
		{
			get
			{
				return SR.GetString("RoleEditor_CommonComponentProperties");
			}
		}

		internal static string RoleEditor_ComponentSpecificProperties
		{
			get
			{
				return SR.GetString("RoleEditor_ComponentSpecificProperties");
			}
		}

		internal static string RoleEditor_Tab_Properties
		{
			get
			{
				return SR.GetString("RoleEditor_Tab_Properties");
			}
		}

		internal static string PropertyEditor_ResourcesChunk_NoResources
		{
			get
			{
				return SR.GetString("PropertyEditor_ResourcesChunk_NoResources");
			}
		}

		internal static string FontSizeInvalid_Dialog_Text
		{
			get
			{
				return SR.GetString("FontSizeInvalid_Dialog_Text");
			}
		}

		internal static string ToolbarButton_StyleSet_Add
		{
			get
			{
				return SR.GetString("ToolbarButton_StyleSet_Add");
			}
		}

		internal static string ToolbarButton_StyleSet_Remove
		{
			get
			{
				return SR.GetString("ToolbarButton_StyleSet_Remove");
			}
		}

		internal static string ToolbarButton_StyleSet_Manage
		{
			get
			{
				return SR.GetString("ToolbarButton_StyleSet_Manage");
			}
		}	
    }
}
