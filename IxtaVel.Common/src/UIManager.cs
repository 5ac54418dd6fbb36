/*
 * Keeps a static registry that maps menu ids to the tab items, tab controls and dock groups
 * hosting them inside a C1 dock control, and builds, focuses, removes and serializes that layout.
 * AddUIEntity either wraps a modal menu in a centered C1Window or finds or creates a tab control
 * through AddUIContainer and GetDockGroup, adds a tab item to it and records the pairing in
 * UIEntityList. UIEntityList also serves as the focus order: index 0 is what SetFocus activates,
 * and the ManageFocus and ReSetFocus methods reorder it. UIMainContainer must be assigned before
 * any non-modal menu is added, since groups, the gadget group and ungrouped tab controls are
 * attached to it. GetUIFactoryObjects walks the live dock tree back into Menu descriptions, and
 * the remove methods take entries out of both lists and the visual tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using C1.Silverlight;
using C1.Silverlight.Docking;
using Dock = C1.Silverlight.Dock;

namespace IxtaVel.Common
{
    /// <summary>
    /// All members are static, so the lists and container references are shared by the whole
    /// application until RemoveAllUIContainer clears them.
    /// </summary>
    public static class UIManager
    {
        /// <summary>
        /// Signature of MenuClosed handlers; the argument is the MenuId of the entity being
        /// removed.
        /// </summary>
        public delegate void MenuClosedHandler(string menuId);

        /// <summary>
        /// Registry of open menus. A non-modal menu has at most one entry because AddUIEntity
        /// reuses an existing one, while each modal call adds a new entry. The list order is the
        /// focus order, with the most recently focused entity at index 0.
        /// </summary>
        public static List<UIEntity> UIEntityList = new List<UIEntity>();
        /// <summary>
        /// Every tab control created by AddUIContainer; GetUIContainer looks them up by Name, so
        /// menus sharing a UIContainerId share one tab control.
        /// </summary>
        public static List<MELBERENDockTabControl> UIContainerList = new List<MELBERENDockTabControl>();
        /// <summary>
        /// Set to 4 or 1 by SetChartTileCount and possibly set to 2 by GetScreenResolution on short
        /// screens.
        /// </summary>
        public static int TileViewCount;
        /// <summary>
        /// Root dock control. Top-level groups, the gadget group and ungrouped tab controls are
        /// added to its Items, so it must be set before non-modal menus are opened.
        /// </summary>
        public static C1DockControl UIMainContainer;
        /// <summary>
        /// Created lazily by GetGadgetContainer and reset to null by RemoveAllUIContainer, so the
        /// next use builds a fresh group.
        /// </summary>
        public static C1DockGroup UIGadgetContainer;
        public static UserControl UIHeaderContainer;

        public static void SetChartTileCount()
        {
            // Advanced charts allow 4 tiles, otherwise 1; GetScreenResolution may change the value
            // afterwards.
            TileViewCount = CommonMethods.IsAdvancedChartAllowed() ? 4 : 1;
        }

        /// <summary>
        /// Returns null for excluded menu ids. If any step throws, the error is logged and whatever
        /// entity was built so far is returned, possibly null and possibly not yet listed.
        /// </summary>
        public static UIEntity AddUIEntity(Menu objMenu)
        {
            UIEntity uiEntity = null;
            try
            {
                // Exclusion is checked against the string form of MenuId before any entity or
                // container is built.
                if (MenuManager.lstMenuTobeExcluded.Contains(objMenu.MenuId.ToString()))
                    return null;

                // Modal menus skip the registry lookup, so opening the same modal menu twice
                // creates two entries, each with its own C1Window and no UIContainer.
                if (objMenu.IsModal)
                {
                    uiEntity = new UIEntity();
                    uiEntity.MenuId = objMenu.MenuId;
                    // add UI container 
                    C1.Silverlight.C1Window objContainer = new C1.Silverlight.C1Window();
                    objContainer.Height = objMenu.MenuHeight;
                    objContainer.Width = objMenu.MenuWidth;
                    objContainer.Header = objMenu.MenuHeader;
                    objContainer.ShowMaximizeButton = false;
                    objContainer.ShowMinimizeButton = false;
                    objContainer.IsResizable = false;

                    // Header appearance is read from application resources by key; the FontBold
                    // entry must exist because unboxing a missing value throws and drops into the
                    // catch below.
                    objContainer.Style = Application.Current.Resources["ChildWin"] as Style;
                    objContainer.HeaderFontSize = Convert.ToDouble(Application.Current.Resources["fontSize08"]);
                    objContainer.HeaderForeground = Application.Current.Resources["ColumnHeaderForeGround"] as System.Windows.Media.SolidColorBrush;
                    objContainer.HeaderFontWeight = (FontWeight)Application.Current.Resources["FontBold"];

                    // The window is positioned but not shown here, so the caller decides when to
                    // display uiEntity.UIControl.
                    objContainer.CenterOnScreen();

                    uiEntity.UIControl = objContainer;

                    UIEntityList.Add(uiEntity);
                }
                else
                {
                    // 1. get UI entity by menuid from UI Entity List
                    uiEntity = GetUIEntity(objMenu.MenuId);
                    // An existing entry is returned unchanged, so reopening a non-modal menu
                    // reuses its tab item instead of adding a second one.
                    if (uiEntity == null)
                    {
                        uiEntity = new UIEntity();
                        uiEntity.MenuId = objMenu.MenuId;

                        // 2. create UI container on the basis of specified specification
                        MELBERENDockTabControl objUIContainer = AddUIContainer(objMenu);

                        // 3. create UI control on the basis of UI Container
                        MELBERENDockTabItem objUIControl = new MELBERENDockTabItem();
                        // Tag holds the MenuId; GetUIFactoryObjects reads it back with
                        // Tag.ToString() and skips tab items whose Tag is null.
                        objUIControl.Tag = objMenu.MenuId;
                        objUIControl.ProductID = objMenu.ProductID;
                        // reset Dock Mode to display all the user controls
                        if (objUIContainer.DockMode == DockMode.Sliding && objUIContainer.Items.Count == 1)
                        {
                            // This runs only when a sliding container already holds exactly one
                            // item: it is switched to Docked and straight back to Sliding before
                            // the second item is added. In every other case the item is added
                            // directly.
                            objUIContainer.DockMode = DockMode.Docked;
                            objUIContainer.DockMode = DockMode.Sliding;
                            objUIContainer.Items.Add(objUIControl);
                        }
                        else
                            objUIContainer.Items.Add(objUIControl);

                        // The header is set after the item joins its container;
                        // GetUIFactoryObjects later requires a non-null Header to serialize the
                        // tab.
                        objUIControl.Header = objMenu.MenuHeader;

                        // 4. associate UIControl to UIEntity
                        uiEntity.UIControl = objUIControl;

                        // 5. associate UI Container to UI Entity
                        uiEntity.UIContainer = objUIContainer;

                        // 6. add UI Entity to the list
                        UIEntityList.Add(uiEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, and the caller gets the current value of
                // uiEntity.
                LogManager.WriteErrorLog("UIManager.cs", "UIManager", ex);
            }

            return uiEntity;
        }

        /// <summary>
        /// Finds a dock group by Name among the direct children of the gadget group or the main
        /// container, or creates it. With a parentgroupId, the new group goes inside the parent,
        /// which is found or created by a recursive call with no parent, so nesting is one level
        /// deep. Example: "B" under "A" looks up or adds "A" at top level, then adds "B" to A's
        /// Items, unless A already has a child "B", which is returned instead. Exceptions inside
        /// the try are swallowed and the group is returned even if unattached.
        /// </summary>
        private static C1DockGroup GetDockGroup(string dockGroupId, string parentgroupId, Dock dock = Dock.Bottom, bool IsGadget = false)
        {
            // Only direct children are searched here; a nested group is found through its parent
            // below. This lookup is outside the try, so a null UIMainContainer throws to the
            // caller.
            C1DockGroup objGroup = IsGadget ? GetGadgetContainer().Items.FirstOrDefault(a => a is C1DockGroup && (a as C1DockGroup).Name == dockGroupId) as C1DockGroup : UIMainContainer.Items.FirstOrDefault(a => a is C1DockGroup && (a as C1DockGroup).Name == dockGroupId) as C1DockGroup;

            try
            {
                if (objGroup == null)
                {
                    // The new group takes the requested Dock; a parent group created by the
                    // recursion receives the same dock value.
                    objGroup = new C1DockGroup()
                                            {
                                                Name = dockGroupId,
                                                Dock = dock,
                                            };

                    if (!string.IsNullOrEmpty(parentgroupId))
                    {
                        var parentgroup = GetDockGroup(parentgroupId, string.Empty, dock, IsGadget);

                        // Prevents a second child with the same Name when the group already lives
                        // under this parent.
                        if (parentgroup.Items.FirstOrDefault(a => a is C1DockGroup && (a as C1DockGroup).Name == dockGroupId) == null)
                            parentgroup.Items.Add(objGroup);
                        else
                            return parentgroup.Items.FirstOrDefault(a => a is C1DockGroup && (a as C1DockGroup).Name == dockGroupId) as C1DockGroup;
                    }
                    else
                    {
                        // Groups without a parent are placed at the top level of the same root
                        // that was searched above, keeping lookup and placement consistent.
                        if (IsGadget)
                            GetGadgetContainer().Items.Add(objGroup);
                        else
                            UIMainContainer.Items.Add(objGroup);
                    }
                }
            }
            catch (Exception)
            {
            }

            return objGroup;
        }

        /// <summary>
        /// add new UI container on the basis of menu specifications
        /// </summary>
        /// <param name="objMenu"></param>
        /// <returns></returns>
        private static MELBERENDockTabControl AddUIContainer(Menu objMenu)
        {
            // 1. get UI Container for the specified container id
            var objUIContainer = GetUIContainer(objMenu.UIContainerId);

            // 2. add new Container if UIContainer doesn't exist
            if (objUIContainer == null)
            {
                //2.1 Create a Container
                objUIContainer = new MELBERENDockTabControl()
                                     {
                                         DockMinHeight = 20, DockMinWidth = 20
                                     };



                //2.2 assign id to the docking tab control
                if (objMenu.UIContainerId != "")
                    objUIContainer.Name = objMenu.UIContainerId;

                //2.3 set docking properties
                objUIContainer.Dock = objMenu.Dock;

                // Placement rule: a DockGroupId puts the tab control inside that group, created if
                // needed. Without one, it goes straight into the gadget group for gadgets or into
                // UIMainContainer for other menus.
                if (objMenu.IsGadget)
                {
                    if (!string.IsNullOrEmpty(objMenu.DockGroupId))
                    {
                        // IsGadget is passed on so the group is searched for and created under the
                        // gadget group rather than the main container.
                        var group = GetDockGroup(objMenu.DockGroupId, objMenu.ParentDockGroupId, objMenu.GroupDock, objMenu.IsGadget);
                        group.Items.Add(objUIContainer);
                    }
                    else
                    {
                        GetGadgetContainer().Items.Add(objUIContainer);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(objMenu.DockGroupId))
                    {
                        var group = GetDockGroup(objMenu.DockGroupId, objMenu.ParentDockGroupId, objMenu.GroupDock, objMenu.IsGadget);
                        group.Items.Add(objUIContainer);
                    }
                    else
                    {
                        UIMainContainer.Items.Add(objUIContainer);
                    }
                }

                //2.4 manage multiple container display
                if (objMenu.IsPopUp)
                {
                    // IsPopUp gives Floating, otherwise Docked, and IsSliding then overrides
                    // either one, so a menu flagged both pop-up and sliding ends up Sliding.
                    objUIContainer.DockMode = DockMode.Floating;
                }
                else
                {
                    objUIContainer.DockMode = DockMode.Docked;
                }
                if (objMenu.IsSliding)
                {
                    objUIContainer.DockMode = DockMode.Sliding;
                }


                // Per-menu minimum sizes replace the 20 by 20 default set at creation; every id
                // starting with "1003" shares one size.
                if (objMenu.MenuId == "1004")
                {
                    objUIContainer.DockMinHeight = 160;
                    objUIContainer.DockMinWidth = 380;
                }


                if (objMenu.MenuId == "227")
                {
                    objUIContainer.DockMinHeight = 250;
                    objUIContainer.DockMinWidth = 400;
                }
                if (objMenu.MenuId.StartsWith("1003"))
                {
                    objUIContainer.DockMinHeight = 160;
                    objUIContainer.DockMinWidth = 395;
                }

                // 2.5 setting height and width
                objUIContainer.DockWidth = objMenu.MenuWidth;
                // The dock size comes from the menu's stored dimensions. For a menu produced by
                // GetUIFactoryObjects, these are the DockWidth and DockHeight read off the earlier
                // container.
                objUIContainer.DockHeight = objMenu.MenuHeight;

                // Registered only when newly created, so later menus with the same UIContainerId
                // are routed into this control by GetUIContainer.
                UIContainerList.Add(objUIContainer);
            }

            // 3. return Container
            return objUIContainer;
        }

        /// <summary>
        /// Repoints the entity owning objUIControl at objUIContainer and carries over the old
        /// container's dock size. Nothing happens when the item has no entity or already belongs to
        /// this container.
        /// </summary>
        public static void ReplaceUIContainer(MELBERENDockTabControl objUIContainer, MELBERENDockTabItem objUIControl)
        {
            try
            {
                // Get UI Entity
                var objUIEntity = GetUIEntity(objUIControl);

                if (objUIEntity != null && objUIEntity.UIContainer != objUIContainer)
                {
                    // An emptied old container is dropped from the registry so GetUIContainer and
                    // RemoveAllUIContainer stop seeing it; one that still holds items stays
                    // registered.
                    if (objUIEntity.UIContainer.Items.Count == 0)
                        UIContainerList.Remove(objUIEntity.UIContainer);

                    // The size is copied before UIContainer is reassigned, because afterwards the
                    // old container is no longer reachable from the entity.
                    objUIContainer.DockWidth = objUIEntity.UIContainer.DockWidth;
                    objUIContainer.DockHeight = objUIEntity.UIContainer.DockHeight;
                    objUIEntity.UIContainer = objUIContainer;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UIManager.cs", "ReplaceUIContainer", ex);
            }
        }

        /// <summary>
        /// manage GUI focus
        /// </summary>
        /// <param name="objUIControl"></param>
        public static void ManageFocus(MELBERENDockTabItem objUIControl)
        {
            // Focus is tracked per entity, so the tab item is mapped to its hosted FTUserControl
            // and handled by that overload.
            FTUserControl objFTUserControl = objUIControl.Content as FTUserControl;
            ManageFocus(objFTUserControl);
        }

        public static void ManageFocus(UIEntity objUIEntity)
        {
            // Moves the entity to the front of the focus order. An entity already at index 0 stays
            // put, and one not in the list (index -1) is not inserted.
            if (UIEntityList.IndexOf(objUIEntity) > 0)
            {
                UIEntityList.Remove(objUIEntity);
                UIEntityList.Insert(0, objUIEntity);
            }
        }

        /// <summary>
        /// manage GUI focus based on FTUserControl
        /// </summary>
        /// <param name="objFTUserControl"></param>
        public static void ManageFocus(FTUserControl objFTUserControl)
        {
            UIEntity objUIEntity = GetUIEntity(objFTUserControl);
            // Moves the matching entity to index 0, the position SetFocus activates.
            if (UIEntityList.IndexOf(objUIEntity) != 0)
            {
                UIEntityList.Remove(objUIEntity);
                UIEntityList.Insert(0, objUIEntity);
            }
        }

        /// <summary>
        /// explicit focus setting
        /// </summary>
        public static void SetFocus()
        {
            try
            {
                // The filter only decides whether to act: if only "1001" or "1002" entries are
                // open, nothing is focused; otherwise the front entry of UIEntityList is
                // activated. Errors from SetMenuOnFocus are swallowed below.
                IEnumerable<UIEntity> uiEntityList = UIEntityList.Where(m => m.MenuId != "1002" && m.MenuId != "1001");
                if (uiEntityList != null && uiEntityList.Count() > 0)
                {
                    var objUIEntity = UIEntityList[0];
                    objUIEntity.SetMenuOnFocus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// reset focus to UIEntityList based on the visibility & activeness of UIEntity
        /// </summary>
        /// <param name="objMELBERENDockTabControl"></param>
        public static void ReSetFocus(MELBERENDockTabControl objMELBERENDockTabControl)
        {
            // pick all UI Entities for which same DockTabControl is assigned
            if (objMELBERENDockTabControl.DockMode == DockMode.Hidden || objMELBERENDockTabControl.DockMode == DockMode.Sliding)
            {
                // A snapshot of the entities hosted by this control, so UIEntityList can be
                // reordered inside the loop.
                List<UIEntity> lstUIEntities = GetUIEntityList(objMELBERENDockTabControl);
                bool blnFocus = false;
                foreach (var uiEntity in lstUIEntities)
                {
                    // Only the entity at index 0 can match, and moving it to the end hands the
                    // front to the next most recently focused entity. Example: order [A, B, C]
                    // with A in the hidden container becomes [B, C, A], and SetFocus activates B.
                    if (UIEntityList.IndexOf(uiEntity) == 0)
                    {
                        UIEntityList.Remove(uiEntity);
                        UIEntityList.Add(uiEntity);
                        blnFocus = true;
                    }
                }

                // If the container did not hold the front entity, the order and focus are left as
                // they are.
                if (blnFocus)
                    SetFocus();
            }
            else
                SetFocus();
        }

        /// <summary>
        /// Raised with the MenuId of each entity removed by either RemoveUIEntity overload, before
        /// it leaves UIEntityList.
        /// </summary>
        public static event MenuClosedHandler MenuClosed;

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries still to be checked. Every entity
        /// whose UIContainer is this control is announced through MenuClosed and removed; the tab
        /// items themselves stay in the control.
        /// </summary>
        private static void RemoveUIEntity(MELBERENDockTabControl objUIContainer)
        {
            try
            {
                for (int i = UIEntityList.Count - 1; i >= 0; i--)
                {
                    if (UIEntityList[i].UIContainer == objUIContainer)
                    {
                        if (MenuClosed != null)
                            MenuClosed(UIEntityList[i].MenuId);

                        UIEntityList.RemoveAt(i);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UIManager.cs", "RemoveUIEntity", ex);
            }
        }

        /// <summary>
        /// Removes a single tab: takes the item out of its tab control, raises MenuClosed, drops
        /// the entity, detaches the item from wherever it sits under UIMainContainer, then
        /// refocuses.
        /// </summary>
        public static void RemoveUIEntity(MELBERENDockTabItem objUIControl)
        {
            try
            {
                var uiEntity = GetUIEntity(objUIControl);
                var container = uiEntity.UIContainer;
                if (container.Items.Contains(objUIControl))
                    container.Items.Remove(objUIControl);


                if (uiEntity != null)
                {
                    if (MenuClosed != null)
                        MenuClosed(uiEntity.MenuId);
                    UIEntityList.Remove(uiEntity);
                    // The whole dock tree is searched, since the item may sit inside a group or a
                    // nested tab control.
                    RemoveContentFromContainer(UIMainContainer, objUIControl);
                }

                // Runs after the removal so focus moves to whichever entity is now at index 0.
                SetFocus();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UIManager.cs", "RemoveUIEntity", ex);
            }
        }
        /// <summary>
        /// check and remove UI container if empty
        /// </summary>
        /// <param name="objUIContainer"></param>
        public static void RemoveUIContainer(MELBERENDockTabControl objUIContainer, bool IsLogOut = false)
        {
            try
            {
                // A container hosting a "1001" or "1002" entity is kept unless IsLogOut is set;
                // RemoveAllUIContainer passes true so every container goes.
                if (CheckIfOEContainer(objUIContainer) == 0 || IsLogOut)
                {
                    // MenuClosed fires for each entity hosted by this control, then its tab items
                    // are cleared.
                    RemoveUIEntity(objUIContainer);

                    objUIContainer.Items.Clear();
                    // The backwards loop removes every occurrence of this control from the
                    // registry.
                    for (int i = UIContainerList.Count - 1; i >= 0; i--)
                    {
                        if (UIContainerList[i] == objUIContainer)
                        {
                            UIContainerList.RemoveAt(i);
                        }
                    }

                    objUIContainer.Template = null;
                    objUIContainer.ItemContainerStyle = null;
                    objUIContainer.ItemTemplate = null;
                    // The control is searched for through the whole tree under UIMainContainer,
                    // including nested groups and the gadget group.
                    RemoveContentFromContainer(UIMainContainer, objUIContainer);
                }

                // Focus is reapplied whether or not the container was removed.
                SetFocus();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UIManager.cs", "RemoveUIContainer", ex);
            }
        }
        /// <summary>
        /// Recursively removes objContent from the collection that holds it, descending through
        /// dock controls, dock groups and tab controls. A container of any other type matches none
        /// of the three casts, which ends the recursion at tab items and other leaves.
        /// </summary>
        public static void RemoveContentFromContainer(object objContainer, object objContent)
        {
            MELBERENDockControl dockItem = objContainer as MELBERENDockControl;

            if (dockItem != null)
            {
                // The content is a tab control or, from RemoveUIEntity, a tab item.
                var group = ((FrameworkElement)objContent).Parent as C1DockGroup;
                if (group != null)
                {
                    if (group.Items.Contains(objContent))
                        group.Items.Remove(objContent);
                }
                else if (dockItem.Items.Contains(objContent))
                    dockItem.Items.Remove(objContent);
                else
                {
                    // When neither the parent group nor the control's own Items holds the content,
                    // every child is searched in turn.
                    foreach (var c in dockItem.Items)
                        RemoveContentFromContainer(c, objContent);
                }
            }

            // Dock groups are searched the same way: first their own Items, then each child.
            var g = objContainer as C1DockGroup;

            if (g != null)
            {
                if (g.Items.Contains(objContent))
                    g.Items.Remove(objContent);
                else
                {
                    foreach (var c in g.Items)
                        RemoveContentFromContainer(c, objContent);
                }
            }

            // Tab controls are handled last, which covers removing a tab item from a tab control
            // nested anywhere in the tree.
            var tab = objContainer as MELBERENDockTabControl;
            if (tab != null)
            {
                if (tab.Items.Contains(objContent))
                    tab.Items.Remove(objContent);
                else
                {
                    foreach (var c in tab.Items)
                        RemoveContentFromContainer(c, objContent);
                }
            }
        }

        /// <summary>
        /// Logout teardown. Every registered container is removed with IsLogOut set, so even
        /// "1001"/"1002" containers go; then the gadget group, the main container's children and
        /// both lists are emptied. The loop runs backwards because RemoveUIContainer removes from
        /// UIContainerList while it runs.
        /// </summary>
        public static void RemoveAllUIContainer()
        {
            try
            {
                for (int i = UIContainerList.Count - 1; i >= 0; i--)
                {
                    RemoveUIContainer(UIContainerList[i], true);
                }

                if (UIGadgetContainer != null)
                {
                    UIGadgetContainer.Items.Clear();
                    // Nulling it makes GetGadgetContainer build a new group and add it to
                    // UIMainContainer again on next use.
                    UIGadgetContainer = null;
                }

                if (UIMainContainer != null)
                {
                    // UIMainContainer itself is kept; only its children are cleared.
                    UIMainContainer.Items.Clear();
                }

                UIContainerList.Clear();
                UIEntityList.Clear();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UIManager.cs", "RemoveAllUIContainer", ex);
            }
        }

        /// <summary>
        /// Counts entities with MenuId "1001" or "1002" hosted by the container; RemoveUIContainer
        /// treats any nonzero count as a reason to keep the container.
        /// </summary>
        public static int CheckIfOEContainer(MELBERENDockTabControl objUIContainer)
        {
            return UIEntityList.Where(m => m != null && m.UIContainer == objUIContainer && (m.MenuId == "1001"
                || m.MenuId == "1002")).Count();
        }

        private static List<UIEntity> GetUIEntityList(MELBERENDockTabControl objMELBERENDockTabControl)
        {
            // ToList takes a snapshot, so ReSetFocus can reorder UIEntityList while iterating the
            // result.
            return UIEntityList.Where(m => m != null && m.UIContainer == objMELBERENDockTabControl).ToList<UIEntity>();
        }

        /// <summary>
        /// On first use, creates the gadget group docked at the top of UIMainContainer with the
        /// Name "Gadget", which GetUIFactoryObjects uses to mark gadgets. Later calls return the
        /// same instance.
        /// </summary>
        public static C1DockGroup GetGadgetContainer()
        {
            if (UIGadgetContainer == null)
            {
                UIGadgetContainer = new C1DockGroup()
                                        {
                                            Name = "Gadget",
                                            DockMode = DockMode.Docked,
                                            Dock = Dock.Top
                                        };

                UIMainContainer.Items.Add(UIGadgetContainer);
            }

            return UIGadgetContainer;
        }

        private static void AddLOGO()
        {
        }

        /// <summary>
        /// Moves an already open menu to the front, then AddUIEntity returns its entity, or creates
        /// one if the menu was not open, and the tab is selected and activated. For a menu not yet
        /// open, ManageFocus does nothing, so the new entity is focused directly while sitting at
        /// the end of the list.
        /// </summary>
        public static void SetFocus(Menu menu)
        {
            ManageFocus(GetUIEntity(menu.MenuId));
            var uiEntity = AddUIEntity(menu);
            uiEntity.UIContainer.SelectedItem = uiEntity.UIControl;
            uiEntity.SetMenuOnFocus();
        }

        /// <summary>
        /// Serializes the live layout into Menu descriptions that AddUIEntity can rebuild from.
        /// Dock controls are walked into their tab controls and groups, and each tab item with both
        /// a Header and a Tag becomes one UIFactoryObject. That object carries its container's
        /// name, mode, size and dock plus the group ids passed down the recursion. Hidden
        /// "1001"/"1002" menus are dropped from the result.
        /// </summary>
        public static List<UIFactoryObject> GetUIFactoryObjects(object ParentObject, bool Isgadget = false, string DockGroupId = null, string ParentDockGroupId = null, Dock groupdock = Dock.Bottom)
        {
            List<UIFactoryObject> lstUI = new List<UIFactoryObject>();
            List<UIFactoryObject> lstUIActual=new List<UIFactoryObject>();
            try
            {
                if (ParentObject is MELBERENDockControl)
                {
                    MELBERENDockControl objParentObject = ParentObject as MELBERENDockControl;
                    foreach (var item in objParentObject.Items)
                    {
                        if (item is MELBERENDockTabControl)
                        {
                            // Top-level children start with no group ids and are not marked as
                            // gadgets; the gadget group is recognised by its Name further down.
                            lstUI.AddRange(GetUIFactoryObjects((item as MELBERENDockTabControl), false, null, null, Dock.Bottom));
                        }
                        if (item is C1DockGroup)
                        {
                            lstUI.AddRange(GetUIFactoryObjects((item as C1DockGroup), false, null, null, Dock.Bottom));
                        }
                    }
                }
                if (ParentObject is MELBERENDockTabControl)
                {
                    MELBERENDockTabControl objParentObject = ParentObject as MELBERENDockTabControl;
                    // An unnamed tab control gets a GUID name, so its items serialize with a
                    // shared UIContainerId and land in one container again when rebuilt. The name
                    // is written onto the live control, so later calls reuse it.
                    if(objParentObject.Name==string.Empty)
                        objParentObject.Name = Guid.NewGuid().ToString();
                    foreach (var component in objParentObject.Items)
                    {
                        MELBERENDockTabItem objTabItem = component as MELBERENDockTabItem;
                        if (objTabItem != null && objTabItem.Header != null && objTabItem.Tag !=null)
                        {
                            try
                            {
                                // DockMode maps back to flags: Floating sets IsPopUp, Hidden
                                // clears IsVisible and Sliding sets IsSliding; Docked sets none of
                                // them.
                                UIFactoryObject uiObj = new UIFactoryObject
                                                            {
                                                                MenuItem = new Menu()
                                                                               {
                                                                                   MenuId = objTabItem.Tag.ToString(),
                                                                                   ProductID = objTabItem.ProductID,
                                                                                   MenuHeader = objTabItem.Header.ToString(),
                                                                                   IsPopUp = (objParentObject.DockMode == DockMode.Floating),
                                                                                   IsVisible =
                                                                                       (objParentObject.DockMode == DockMode.Hidden ? false : true),
                                                                                   MenuHeight = objParentObject.DockHeight,
                                                                                   MenuWidth = objParentObject.DockWidth,
                                                                                   UIContainerId = objParentObject.Name,
                                                                                   IsGadget = Isgadget,
                                                                                   Dock = objParentObject.Dock,
                                                                                   IsSliding =
                                                                                       (objParentObject.DockMode == DockMode.Sliding ? true : false),
                                                                                   DockGroupId =
                                                                                       string.IsNullOrEmpty(DockGroupId)
                                                                                           ? string.Empty
                                                                                           : DockGroupId,
                                                                                   ParentDockGroupId =
                                                                                       string.IsNullOrEmpty(
                                                                                           ParentDockGroupId)
                                                                                           ? string.Empty
                                                                                           : ParentDockGroupId,
                                                                                   GroupDock = groupdock
                                                                               },
                                                                IsSelected = objTabItem.IsSelected,
                                                                Params = null
                                                            };
                                lstUI.Add(uiObj);
                            }
                            catch (Exception) { }
                        }

                        // A tab control nested directly in a tab control is walked too; it keeps
                        // the gadget flag but loses the group ids.
                        MELBERENDockTabControl objMELBERENDockTabControl = component as MELBERENDockTabControl;
                        if (objMELBERENDockTabControl != null)
                        {
                            var objUIFactoryObjects=GetUIFactoryObjects(objMELBERENDockTabControl, Isgadget, null, null, Dock.Bottom);
                            lstUI.AddRange(objUIFactoryObjects);

                        }
                    }
                }

                if (ParentObject is C1DockGroup)
                {
                    var objParentObject = ParentObject as C1DockGroup;

                    // For the gadget group, parentdockGroupId stays empty, so its direct tab
                    // controls are restored straight into the gadget group rather than a named
                    // group.
                    string parentdockGroupId = string.Empty;
                    // The id this group itself received becomes its children's ParentDockGroupId.
                    // Example: group "B" reached from group "A" passes DockGroupId "B" and
                    // ParentDockGroupId "A" to its tab controls.
                    string parentdockGroup = DockGroupId;

                    if (objParentObject.Name != "Gadget")
                    {
                        // An unnamed group gets a fresh GUID here, but unlike a tab control the
                        // name is not stored on the group, so each call produces a different id.
                        parentdockGroupId = string.IsNullOrEmpty(objParentObject.Name)
                                                               ? Guid.NewGuid().ToString()
                                                               : objParentObject.Name;
                    }

                    foreach (var item in objParentObject.Items)
                    {
                        MELBERENDockTabControl objMELBERENDockTabControl = item as MELBERENDockTabControl;
                        if (objMELBERENDockTabControl != null)
                        {
                            // Anything inside the gadget group, at any depth, is marked as a
                            // gadget.
                            var objUIFactoryObjects = GetUIFactoryObjects(objMELBERENDockTabControl,
                                                                          objParentObject.Name == "Gadget" ? true : Isgadget,
                                                                          parentdockGroupId,
                                                                          parentdockGroup, objParentObject.Dock);
                            lstUI.AddRange(objUIFactoryObjects);
                        }
                        C1DockGroup objC1DockGroup = item as C1DockGroup;
                        if (objC1DockGroup != null)
                        {
                            var objUIFactoryObjects = GetUIFactoryObjects(objC1DockGroup,
                                                                          objParentObject.Name == "Gadget" ? true : Isgadget,
                                                                          parentdockGroupId,
                                                                          parentdockGroup, objParentObject.Dock);
                            lstUI.AddRange(objUIFactoryObjects);
                        }
                    }
                }

                //Do filter if the menu is to be hidden and hence  remove from the output list

                foreach (var uiObj in lstUI)
                {
                    // Only invisible entries for "1001" and "1002" are dropped; other hidden menus
                    // are kept with IsVisible false.
                    if ((!uiObj.MenuItem.IsVisible) && (uiObj.MenuItem.MenuId == "1001" || uiObj.MenuItem.MenuId == "1002"))
                        continue;                                
                    else
                        lstUIActual.Add(uiObj);
                                                                              
                }

            }

            catch (Exception ex)
            {
                // The filtering loop is the last step, so an error before it returns an empty
                // list.
                LogManager.WriteErrorLog("UIManager.cs", "GetUIFactoryObjects", ex);
            }
            return lstUIActual;
           
        }

        /// <summary>
        /// In the browser, the available screen size comes from the JavaScript screen.availWidth
        /// and screen.availHeight; out of browser, the main window size is used. Only the height
        /// decides the result.
        /// </summary>
        public static string GetScreenResolution()
        {
            double height;
            double width;

            if (!Application.Current.IsRunningOutOfBrowser)
            {
                width = Convert.ToDouble(HtmlPage.Window.Eval("screen.availWidth"));
                height = Convert.ToDouble(HtmlPage.Window.Eval("screen.availHeight"));
            }
            else
            {
                width = Application.Current.MainWindow.Width;
                height = Application.Current.MainWindow.Height;
            }

            // With ENABLE_TILEVIEW on, a height under 768 sets the count to 2, even from 1. With
            // only the advanced flag on, this applies only when more than 2 tiles were allowed.
            // Example: advanced on, count 4 and height 720 give 2, while height 900 keeps 4.
            if (ConfigManager.ENABLE_TILEVIEW == "ON" || (ConfigManager.ENABLE_TILEVIEWADVANCED == "ON" && TileViewCount > 2))
                TileViewCount = (height < 768) ? 2 : TileViewCount;

            // Example: a height of 720 returns "SystemDefaultLow", and 768 or more returns
            // "SystemDefault".
            return (height < 768) ? "SystemDefaultLow" : "SystemDefault";
        }

        private static UIEntity GetUIEntity(MELBERENDockTabItem objUIControl)
        {
            // Matches by reference, so only the exact tab item stored by AddUIEntity is found.
            return UIEntityList.FirstOrDefault(m => m.UIControl == objUIControl);
        }

        private static UIEntity GetUIEntity(FTUserControl objFTUserControl)
        {
            try
            {
                // If UIControl access or the content cast throws for any entry before a match is
                // found, the catch returns null for the whole search.
                return UIEntityList
                       .FirstOrDefault(
                           m => ((FTUserControl)m.UIControl.Content) == objFTUserControl);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static UIEntity GetUIEntity(string sMenuId)
        {
            // Returns the first entry for the id, which is the most recently focused one when
            // several exist; null entries are skipped.
            return UIEntityList.FirstOrDefault(m => m != null && m.MenuId == sMenuId);
        }

        private static int GetUIEntityCount(string sMenuId)
        {
            // More than one entry per id can only come from modal menus, since non-modal entries
            // are reused.
            return UIEntityList.Where(m => m.MenuId == sMenuId).Count();
        }

        /// <summary>
        /// get UI container for the specified container id
        /// </summary>
        /// <param name="sContainerId"></param>
        /// <returns></returns>
        public static MELBERENDockTabControl GetUIContainer(string sContainerId)
        {
            // Exact Name match against registered tab controls. Null means none exists, and
            // AddUIContainer then creates one.
            return UIContainerList.FirstOrDefault(m => m.Name == sContainerId);
        }

        /// <summary>
        /// Replaces everything in the root Grid with the given control. If the root visual is not a
        /// Grid, the resulting exception is caught and logged, and the screen stays as it was.
        /// </summary>
        public static void Navigate(UserControl objUserControl)
        {
            try
            {
                //To Navigate
                var rootGrid = Application.Current.RootVisual as Grid;
                rootGrid.Children.Clear();
                rootGrid.Children.Add(objUserControl);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("UIManager.cs", "Navigate", ex);
            }
        }
    }
}
