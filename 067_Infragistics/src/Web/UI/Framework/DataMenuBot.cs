/*
 * Connects the data menu control to its client-side script: it sends the menu's state to the
 * browser and turns posted-back client state into server events. While rendering, it registers
 * script files and the behavior descriptor, writes style class names and menu settings as
 * client-only properties, and sends two parallel collections: the menu's Allitems list and a
 * group-settings list led by the root's settings. On postback, LoadClientCollections applies the
 * posted item properties, and FormatCollectionEvent turns click and selection changes into
 * EventList entries. RaisePostDataChangedEvent later replays those entries as OnItemSelected and
 * OnItemClick calls. AppStyleInfo supplies the style roles and stylesheet for the vertical and
 * horizontal layouts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.Web.UI.NavigationControls;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
    /// Provides a properties beyond the base abstract type.
    /// </summary>
    internal class DataMenuBot : NavBot
	{
        /// <summary>
        /// Holds the owning control cast with as, so it is null when the control is not a
        /// WebDataMenu; nearly every member below dereferences it without a check.
        /// </summary>
        private WebDataMenu _dataMenu;

		#region Constructor
		/// <summary>
		/// Creates new instance of DataMenuBot.
		/// </summary>
		/// <param name="iControlMain">Associated WebControl of type ControlMain</param>
		public DataMenuBot(IControlMain iControlMain)
            : base(iControlMain)
        {
            // The cast is done once here and reused for the bot's lifetime, so the owner must not
            // change after construction.
            this._dataMenu = iControlMain as WebDataMenu;
		}
		#endregion

        #region Properties
        /// <summary>
        /// Returns the same instance as _dataMenu; SaveClientProperties reads the menu through this
        /// property while the other members use the field directly.
        /// </summary>
        private WebDataMenu DataMenu
        {
            get
            {
                return this._dataMenu;
            }
        }
        #endregion

        #region JQueryWiring Overrides
        /// <summary>
        /// Registers the client side Object and its options along with its type.
        /// </summary>
        /// <param name="descriptor">An instance of ScriptBehaviorDescriptor to be manipulated on.</param>
        protected internal override void PopulateScriptDescriptor(System.Web.UI.ScriptBehaviorDescriptor descriptor)
        {
            // The base runs first so that the Name and Type set below replace anything it wrote.
            base.PopulateScriptDescriptor(descriptor);
            // The client object is registered under the control's ID, so renaming the control
            // changes the name client code must look up.
            descriptor.Name = this.Control.ID;
            descriptor.Type = "Infragistics.Web.UI.WebDataMenu";
        }
        #endregion

        #region ClientSide Scripts
        /// <summary>
        /// The scripts that are going to be serialized into WebDataMenu.js javascript file.
        /// </summary>
        /// <param name="scriptReferences">The list of script references to which are added the Logically names of the Views and the associated types.</param>
        protected override void RegisterScripts(List<System.Web.UI.ScriptReference> scriptReferences)
        {
            // The base class adds its references first, and the menu's three scripts are appended
            // after them: the shared animation script, then the menu script, then the item script.
            base.RegisterScripts(scriptReferences);
            // load the animation 
            scriptReferences.Add(this.ResolveScriptReference("Infragistics.Web.UI.SharedScripts", "Infragistics.Web.UI.SharedScripts_obf", "igAnimation.js"));

            // Both menu scripts are resolved from the same pair of resource names, so moving one
            // file means updating both lines.
            scriptReferences.Add(this.ResolveScriptReference("Infragistics.Web.UI.NavigationControls.WebDataMenu.js", "Infragistics.Web.UI.NavigationControls.WebDataMenu.js_obf", "igWebDataMenu.js"));
            scriptReferences.Add(this.ResolveScriptReference("Infragistics.Web.UI.NavigationControls.WebDataMenu.js", "Infragistics.Web.UI.NavigationControls.WebDataMenu.js_obf", "igDataMenuItem.js"));
        }
        #endregion

        #region Client Serialization
        protected internal void WriteClientProperties(StringBuilder builder)
        {
            // Only forwards to the base writer and adds no menu-specific output.
            base.WriteClientProperties(builder);
        }

        /// <summary>
        /// Adds the items and their group settings to the client collections.
        /// </summary>
        /// <param name="collectionList"></param>
        protected override void SaveClientCollections(ArrayList collectionList)
        {
            // The base entries come first, so the item list and the group list sit after them in
            // collectionList, in that order.
            base.SaveClientCollections(collectionList);

            // The same Allitems list is both sent to the client and walked below, so the group
            // list lines up with it entry for entry.
            ArrayList allItemsCollection = this._dataMenu.Allitems;

            collectionList.Add(allItemsCollection);

            // Sized for one entry per item plus the root, e.g. 3 items give capacity 4: root
            // settings at index 0 and item settings at indexes 1 to 3 in Allitems order.
            ArrayList allItemGroups = new ArrayList(allItemsCollection.Count + 1);

			// The root group settings are tagged with the owner address "-1" because they belong
			// to the menu itself rather than to an item.
			this._dataMenu.GroupSettings.OwnerItemFullAddress = "-1";
			allItemGroups.Add(this._dataMenu.GroupSettings);

            foreach (DataMenuItem item in allItemsCollection)
            {
				// Each item's group settings are stamped with that item's FullAddress before being
				// queued, so the client can pair every group with its owning item.
				item.GroupSettings.OwnerItemFullAddress = item.FullAddress;
				allItemGroups.Add(item.GroupSettings);
            }

            // Added after the item list, so the group list always follows it in collectionList.
            collectionList.Add(allItemGroups);            
        }
		
		/// <summary>
		/// Loads the client properties of the items posted back from the client.
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			// Expects data[0] to be a dictionary mapping item addresses to arrays of posted
			// property values.
			Dictionary<string, object> key_Value = data[0] as Dictionary<string, object>;
			foreach (KeyValuePair<string, object> kvp in key_Value)
			{
				// Keys that ResolveItem cannot map to an item return null and are skipped, so
				// posted state for items that no longer exist is dropped silently.
				DataMenuItem item = (DataMenuItem)this.ResolveItem(kvp.Key);
				if (item != null)
				{
					// The posted value is passed on with as, so a value that is not an object
					// array arrives as null.
					item.CallLoadClientProperties(kvp.Value as object[]);
				}
			}
		}

		protected override void SaveClientObjects(System.Collections.ArrayList propertyObjectList)
		{
			// ItemSettings is added before the base appends its own objects, so it always occupies
			// the first slot of the list.
			propertyObjectList.Add(this._dataMenu.ItemSettings);

			base.SaveClientObjects(propertyObjectList);
		}

        /// <summary>
        /// This method saves client properties.
        /// </summary>
        protected override void SaveClientProperties()
        {
			// Every style key is paired with a StyleBot class string chosen by a fixed index; the
			// vertical keys use indexes 1 to 19 and the horizontal keys use 27 to 45, and the
			// order does not follow the key order (e.g. mivSelected reads 16 while mivActive reads
			// 17).
			WriteClientOnlyProperty("mvDisabled", StyleBot.GetStyleClassString(2));
			WriteClientOnlyProperty("mvActive", StyleBot.GetStyleClassString(1));
			WriteClientOnlyProperty("mgvRoot", StyleBot.GetStyleClassString(3));
            WriteClientOnlyProperty("mivRoot", StyleBot.GetStyleClassString(4));
            WriteClientOnlyProperty("mivIcon", StyleBot.GetStyleClassString(5));
            WriteClientOnlyProperty("mivRootLink", StyleBot.GetStyleClassString(6));
            WriteClientOnlyProperty("mivRootHover", StyleBot.GetStyleClassString(9));
            WriteClientOnlyProperty("mivRootActive", StyleBot.GetStyleClassString(8));
            WriteClientOnlyProperty("mivRootSelected", StyleBot.GetStyleClassString(7));
            WriteClientOnlyProperty("mivRootDisabled", StyleBot.GetStyleClassString(10));
            WriteClientOnlyProperty("mgv", StyleBot.GetStyleClassString(11));
            WriteClientOnlyProperty("miv", StyleBot.GetStyleClassString(12));
            WriteClientOnlyProperty("mivLink", StyleBot.GetStyleClassString(13));
            WriteClientOnlyProperty("mivParent", StyleBot.GetStyleClassString(14));
            WriteClientOnlyProperty("mivParentLink", StyleBot.GetStyleClassString(15));
            WriteClientOnlyProperty("mivActive", StyleBot.GetStyleClassString(17));
            WriteClientOnlyProperty("mivHover", StyleBot.GetStyleClassString(18));
            WriteClientOnlyProperty("mivDisabled", StyleBot.GetStyleClassString(19));
            WriteClientOnlyProperty("mivSelected", StyleBot.GetStyleClassString(16));

		// Second block: the same set of keys with an "h" in place of the "v", read from the
		// horizontal range of indexes.
		WriteClientOnlyProperty("mhDisabled", StyleBot.GetStyleClassString(28));
WriteClientOnlyProperty("mhActive", StyleBot.GetStyleClassString(27));

			WriteClientOnlyProperty("mghRoot", StyleBot.GetStyleClassString(29));
            WriteClientOnlyProperty("mihRoot", StyleBot.GetStyleClassString(30));
            WriteClientOnlyProperty("mihIcon", StyleBot.GetStyleClassString(31));
            WriteClientOnlyProperty("mihRootLink", StyleBot.GetStyleClassString(32));
            WriteClientOnlyProperty("mihRootHover", StyleBot.GetStyleClassString(35));
            WriteClientOnlyProperty("mihRootActive", StyleBot.GetStyleClassString(34));
            WriteClientOnlyProperty("mihRootSelected", StyleBot.GetStyleClassString(33));
            WriteClientOnlyProperty("mihRootDisabled", StyleBot.GetStyleClassString(36));
            WriteClientOnlyProperty("mgh", StyleBot.GetStyleClassString(37));
            WriteClientOnlyProperty("mih", StyleBot.GetStyleClassString(38));
            WriteClientOnlyProperty("mihLink", StyleBot.GetStyleClassString(39));
            WriteClientOnlyProperty("mihParent", StyleBot.GetStyleClassString(40));
            WriteClientOnlyProperty("mihParentLink", StyleBot.GetStyleClassString(41));
            WriteClientOnlyProperty("mihActive", StyleBot.GetStyleClassString(43));
            WriteClientOnlyProperty("mihHover", StyleBot.GetStyleClassString(44));
            WriteClientOnlyProperty("mihDisabled", StyleBot.GetStyleClassString(45));
            WriteClientOnlyProperty("mihSelected", StyleBot.GetStyleClassString(42));

            // Menu behavior settings follow the style names; only TabIndex is converted to a
            // string, and the other values are passed as they are.
            WriteClientOnlyProperty("enableScrolling", this.DataMenu.EnableScrolling);
            WriteClientOnlyProperty("tabIndex", this.DataMenu.TabIndex.ToString());
            WriteClientOnlyProperty("subMenuClosingDelay", this.DataMenu.SubMenuClosingDelay);
            WriteClientOnlyProperty("subMenuOpeningDelay", this.DataMenu.SubMenuOpeningDelay);
            WriteClientOnlyProperty("aoh", this.DataMenu.ActivateOnHover);
            WriteClientOnlyProperty("cmonc", this.DataMenu.CloseMenuOnClick);
            // The base properties are written last, after all of the menu's client-only
            // properties.
            base.SaveClientProperties();
        }

        /// <summary>
        /// Returning true marks a posted change as consumed and skips the base handling; any other
        /// change falls through to the base.
        /// </summary>
        protected override bool FormatCollectionEvent(NavItem item, int propIndex, object value)
        {
            // A change at property index 13 is queued as a click, keyed by
            // DataMenuItemProps.Clicked rather than by the index itself.
            if (propIndex == 13)
            {
				DataMenuItemEventArgs args = new DataMenuItemEventArgs(item as DataMenuItem);
                this.EventList.Add(new System.Web.UI.Pair(DataMenuItemProps.Clicked, args));
                return true;
            }
			else if (propIndex == 0 && StateBot.CheckBoolFlag((int)value, ClientUIFlags.Selected))
			{
				DataMenuItemEventArgs args = new DataMenuItemEventArgs(item as DataMenuItem);
                // Queued under key 0, which is the key the switch in RaisePostDataChangedEvent
                // treats as a selection.
                this.EventList.Add(new System.Web.UI.Pair(propIndex, args));
                return true;
			}

            return base.FormatCollectionEvent(item, propIndex, value);
        }

        #endregion

        #region Server Event Firing

        /// <summary>
        /// The server event list.
        /// </summary>
        internal List<System.Web.UI.Pair> EventListInternal
        {
            // Gives other internal code read access to the protected event queue filled by
            // FormatCollectionEvent.
            get { return this.EventList; }
        }

        /// <summary>
        /// Gives other internal code read access to the base class's transaction lists.
        /// </summary>
        internal object[] TransactionListsInternal
        {
            get { return this.TransactionLists; }
        }

        /// <summary>
        /// Replays queued events in the order they were added; it does not call the base, so only
        /// the two cases below raise anything.
        /// </summary>
        protected override void RaisePostDataChangedEvent()
        {
        foreach(System.Web.UI.Pair eventItem in this.EventList)
        {
                // The switch matches on the integer key, so a click reaches case 13 only if
                // DataMenuItemProps.Clicked converts to 13.
                switch ((int)eventItem.First)
                {
                    case 0: // OnItemSelected
                        {
                            DataMenuItemEventArgs args = eventItem.Second as DataMenuItemEventArgs;
							// An item whose FullAddress contains "-1", the marker given to the
							// root group settings, never becomes SelectedItem, but OnItemSelected
							// is still raised for it.
							if ( args.Item != null && !args.Item.FullAddress.Contains( "-1" ) )
								this._dataMenu.SelectedItem = args.Item;
                            // SelectedItem is updated before the event is raised, so handlers
                            // already see the new selection.
                            this._dataMenu.OnItemSelected(args);
                            break;
                        }
                    case 13: // OnItemClick
                        {
						   DataMenuItemEventArgs args = eventItem.Second as DataMenuItemEventArgs;
                           this._dataMenu.OnItemClick(args);
                           break;
                        }
                    // Queued entries with any other key are ignored.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Specify the PostData processing must be deferred until load.
        /// </summary>
        protected override bool DeferLoadPostDataProcessing
        {
            // Post data is deferred only before view state has loaded and while the menu has no
            // items, because posted addresses cannot be resolved to items yet; e.g. Items.Count 0
            // defers, while Items.Count 5 processes at once.
            get
            {

                if (this.LoadViewStateCalled == false && 
                    this._dataMenu.Items.Count == 0)
                {
                    return true;
                }
                return false;
            }
        }

        protected internal override void HandleRaisePostDataChangedEvent()
        {
            // Only forwards to the base; RaisePostDataChangedEvent is where the menu raises its
            // own events.
            base.HandleRaisePostDataChangedEvent();
        }


		#endregion Server Event Firing

        protected override int PropCount
        {
            // A fixed count reported to the base class.
            get { return 6; }
        }
			
		protected override void EnsureFlags()
		{
			// The base flags are set up first, and the two flags below are then applied on top of
			// them.
			base.EnsureFlags();

			// Sets the Draggable and Droppable flags to False for the menu.
			this.EnsureFlag( ClientUIFlags.Draggable, DefaultableBoolean.False );
			this.EnsureFlag( ClientUIFlags.Droppable, DefaultableBoolean.False );
		}

        protected override AppStyleInfo AppStyleInfo()
        {
            // Only the vertical and horizontal control roles receive the container-destination
            // style set and a Client target; every other role uses the plain constructor.
            RoleInfo[] roles = new RoleInfo[] {
                new RoleInfo(RoleInfoCatalog.kControlVertical, ThemePropertyBag.kStyleSetContainerDestination, null, RoleTarget.Client),
                new RoleInfo(RoleInfoCatalog.kControlVerticalActive),
                new RoleInfo(RoleInfoCatalog.kControlVerticalDisabled),
                new RoleInfo(RoleInfoCatalog.kMenuGroupVerticalRoot),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalRoot),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalIcon),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalRootLink),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalRootSelected),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalRootActive),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalRootHover),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalRootDisabled),

                new RoleInfo(RoleInfoCatalog.kMenuGroupVertical),
                new RoleInfo(RoleInfoCatalog.kMenuItemVertical),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalLink),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalParent),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalParentLink),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalSelected),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalActive),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalHover),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalDisabled),
                new RoleInfo(RoleInfoCatalog.kMenuItemVerticalSeparator),

                new RoleInfo(RoleInfoCatalog.kMenuScrollContainerVertical),
                new RoleInfo(RoleInfoCatalog.kMenuScrollerRootTop),
                new RoleInfo(RoleInfoCatalog.kMenuScrollerRootBottom),
                new RoleInfo(RoleInfoCatalog.kMenuScrollerTop),
                new RoleInfo(RoleInfoCatalog.kMenuScrollerBottom),

                new RoleInfo(RoleInfoCatalog.kControlHorizontal, ThemePropertyBag.kStyleSetContainerDestination, null, RoleTarget.Client),
                new RoleInfo(RoleInfoCatalog.kControlHorizontalActive),
                new RoleInfo(RoleInfoCatalog.kControlHorizontalDisabled),
                new RoleInfo(RoleInfoCatalog.kMenuGroupHorizontalRoot),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalRoot),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalIcon),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalRootLink),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalRootSelected),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalRootActive),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalRootHover),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalRootDisabled),

                new RoleInfo(RoleInfoCatalog.kMenuGroupHorizontal),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontal),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalLink),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalParent),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalParentLink),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalSelected),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalActive),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalHover),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalDisabled),
                new RoleInfo(RoleInfoCatalog.kMenuItemHorizontalSeparator),

                new RoleInfo(RoleInfoCatalog.kMenuScrollContainerHorizontal),
                new RoleInfo(RoleInfoCatalog.kMenuScrollerRootLeft),
                new RoleInfo(RoleInfoCatalog.kMenuScrollerRootRight),
                new RoleInfo(RoleInfoCatalog.kMenuScrollerLeft),
                new RoleInfo(RoleInfoCatalog.kMenuScrollerRight),

                new RoleInfo(RoleInfoCatalog.kMenuScrollButton),
                new RoleInfo(RoleInfoCatalog.kMenuScrollIcon),
                new RoleInfo(RoleInfoCatalog.kMenuScrollIconTop),
                new RoleInfo(RoleInfoCatalog.kMenuScrollIconBottom),
                new RoleInfo(RoleInfoCatalog.kMenuScrollIconLeft),
                new RoleInfo(RoleInfoCatalog.kMenuScrollIconRight),
                new RoleInfo(RoleInfoCatalog.kMenuScrollContainer),
                new RoleInfo(RoleInfoCatalog.kMenuScrollContainerRootVertical),
                new RoleInfo(RoleInfoCatalog.kMenuScrollContainerRootHorizontal),
                new RoleInfo(RoleInfoCatalog.kMenuGroupScrollingVertical),
                new RoleInfo(RoleInfoCatalog.kMenuGroupScrollingHorizontal),
            };

            // Combines the roles with the menu stylesheet file and menu catalog entry under the
            // style name "WebDataMenu".
            return new AppStyleInfo(
                "WebDataMenu",
                StyleInfoCatalog.kDataMenuStylesheetFile, StyleInfoCatalog.kMenu,
                roles
                );
        }
    }
}
