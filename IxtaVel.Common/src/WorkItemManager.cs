using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxtaVel.Common
{
    /// <summary>
    /// Yields workitms to be saved.
    /// </summary>
    public static class WorkItemManager
    {
        #region Properties
        /// <summary>
        /// Shared by every user in the process; items are told apart only by UId, and the list
        /// stays null until first use or after ClearItems.
        /// </summary>
        private static List<WorkItem> _lstWorkItems;
        /// <summary>
        /// Gets or sets the LstOfWorkItemsToSave.
        /// </summary>
        /// <value>The LstOfWorkItemsToSave.</value>
        public static List<WorkItem> LstOfWorkItemsToSave
        {
            get { return _lstWorkItems; }
            set { _lstWorkItems = value; }
        }

        private static bool _isLoggingOut = false;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is user logging out.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is user logging out; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public static bool IsUserLoggingOut
        {
            get { return _isLoggingOut; }
            set { _isLoggingOut = value; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Gets the list.
        /// </summary>
        public static List<WorkItem> GetList(string UId)
        {
            // Creating the list on first read means callers never see null; an unknown UId gives
            // an empty list.
            if (LstOfWorkItemsToSave == null)
                LstOfWorkItemsToSave = new List<WorkItem>();
            // ToList returns a copy, so adding to or removing from the result leaves the shared
            // list unchanged.
            return LstOfWorkItemsToSave.Where(m => m.UId == UId).ToList();
        }

        /// <summary>
        /// Adds to list.
        /// </summary>
        /// <param name="lstWorkItem">The LST work item.</param>
        public static void AddToList(WorkItem lstWorkItem)
        {
            if (LstOfWorkItemsToSave == null)
                LstOfWorkItemsToSave = new List<WorkItem>();

            // Type, Name and UId together form the key; ItemId, IsSelected and MaxLength are not
            // compared, so a second item with the same key is dropped even if those differ.
            WorkItem m = LstOfWorkItemsToSave.FirstOrDefault(m1 => m1.Type == lstWorkItem.Type && m1.Name == lstWorkItem.Name && m1.UId == lstWorkItem.UId);
            // When a duplicate exists the first one added is kept and the new object is ignored.
            if (m == null)
                LstOfWorkItemsToSave.Add(lstWorkItem);
        }

        /// <summary>
        /// Removes from list.
        /// </summary>
        /// <param name="lstWorkItem">The LST work item.</param>
        public static void RemoveFromList(WorkItem lstWorkItem)
        {
            if (LstOfWorkItemsToSave == null)
                LstOfWorkItemsToSave = new List<WorkItem>();
            // The match is by key, not by reference, so any WorkItem with the same Type, Name and
            // UId removes the stored one.
            WorkItem m = LstOfWorkItemsToSave.FirstOrDefault(m1 => m1.Type == lstWorkItem.Type && m1.Name == lstWorkItem.Name && m1.UId == lstWorkItem.UId);
            if (m != null)
                LstOfWorkItemsToSave.Remove(m);
        }
        /// <summary>
        /// Removes from list.
        /// </summary>
        /// <param name="lstWorkItems">The LST work items.</param>
        public static void RemoveFromList(List<WorkItem> lstWorkItems)
        {
            if (LstOfWorkItemsToSave == null)
                LstOfWorkItemsToSave = new List<WorkItem>();
            WorkItem m;
            // Each entry removes at most one stored item; a null lstWorkItems throws here.
            foreach (WorkItem workItem in lstWorkItems)
            {
                m = LstOfWorkItemsToSave.FirstOrDefault(m1 => m1.Type == workItem.Type && m1.Name == workItem.Name && m1.UId == workItem.UId);
                if (m != null)
                    LstOfWorkItemsToSave.Remove(m);
            }

        }

        /// <summary>
        /// Clears the items.
        /// </summary>
        public static void ClearItems()
        {
            // Setting null rather than clearing drops every user's items at once; the next call to
            // any method creates a new empty list.
            LstOfWorkItemsToSave = null;
            
            // Resetting the flag here means ClearItems also ends a logout in progress.
            _isLoggingOut = false;
        }

        #endregion
    }

    /// <summary>
    /// WokItem Class to keep lists item or combobox item.
    /// </summary>
    public class WorkItem
    {
        private string _UId;
        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>The unique identifier.</value>
        public string UId
        {
            get { return _UId; }
            set { _UId = value; }
        }

        private string _itemId;
        /// <summary>
        /// Gets or sets the item id.
        /// </summary>
        /// <value>The item id.</value>
        public string ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        private string _type;
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _name;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// New items start selected.
        /// </summary>
        private bool bIsSelected = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected
        {
            get { return bIsSelected; }
            set { bIsSelected = value; }
        }

        private int _maxLength;
        /// <summary>
        /// Gets or sets the length of the max.
        /// </summary>
        /// <value>The length of the max.</value>
        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

    }
}
