/*
 * Keeps an editable working copy of a list apart from its source until the user commits. Assigning
 * ItemsSource runs ReloadItems through the property callback, and this includes the new array that
 * CommitChanges assigns, so any uncommitted edits are lost at that point. The CanUser flags and
 * the two styles are only stored here for a template to bind to. The editor, property and method
 * collections start empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight.Extended.PropertyGrid
{
    /// <summary>
    /// Edits a list: ReloadItems copies ItemsSource into Items, the user's edits change Items, and CommitChanges writes Items back to ItemsSource. The commit raises
    /// ValueChanging first (a handler may cancel), then writes, then raises ValueChanged.
    /// </summary>
    public class CollectionEditorControl : Control
    {
        public static readonly DependencyProperty EditorStyleProperty =
            DependencyProperty.Register("EditorStyle", typeof(Style), typeof(CollectionEditorControl), null);

        public static readonly DependencyProperty SelectorStyleProperty =
            DependencyProperty.Register("SelectorStyle", typeof(Style), typeof(CollectionEditorControl), null);

        /// <summary>
        /// Adding, removing and sorting are allowed unless switched off, because all three flags
        /// default to true.
        /// </summary>
        public static readonly DependencyProperty CanUserAddItemsProperty =
            DependencyProperty.Register("CanUserAddItems", typeof(bool), typeof(CollectionEditorControl), new PropertyMetadata(true));

        public static readonly DependencyProperty CanUserRemoveItemsProperty =
            DependencyProperty.Register("CanUserRemoveItems", typeof(bool), typeof(CollectionEditorControl), new PropertyMetadata(true));

        public static readonly DependencyProperty CanUserSortItemsProperty =
            DependencyProperty.Register("CanUserSortItems", typeof(bool), typeof(CollectionEditorControl), new PropertyMetadata(true));

        /// <summary>
        /// The callback fires only when the source object itself is replaced. Changes made inside
        /// the same collection do not fire it, so Items keeps showing the old contents until
        /// ReloadItems is called.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(CollectionEditorControl), new PropertyMetadata((d, e) => ((CollectionEditorControl)d).ReloadItems()));

        public CollectionEditorControl()
        {
            // Items is created once and afterwards only cleared and refilled, so a binding to it
            // keeps working across reloads.
            Items = new ObservableCollection<object>();
            AvailableEditors = new ObservableCollection<ITypeEditorControl>();
            PropertyAttributes = new ObservableCollection<PropertyAttribute>();
            MethodAttributes = new ObservableCollection<MemberAttribute>();
        }

        public ObservableCollection<ITypeEditorControl> AvailableEditors { get; set; }

        public ObservableCollection<PropertyAttribute> PropertyAttributes { get; set; }

        public ObservableCollection<MemberAttribute> MethodAttributes { get; set; }

        /// <summary>
        /// The working copy being edited.
        /// </summary>
        public ObservableCollection<object> Items { get; private set; }

        public Style EditorStyle
        {
            get { return (Style)GetValue(EditorStyleProperty); }
            set { SetValue(EditorStyleProperty, value); }
        }

        public Style SelectorStyle
        {
            get { return (Style)GetValue(SelectorStyleProperty); }
            set { SetValue(SelectorStyleProperty, value); }
        }

        public bool CanUserAddItems
        {
            get { return (bool)GetValue(CanUserAddItemsProperty); }
            set { SetValue(CanUserAddItemsProperty, value); }
        }

        public bool CanUserRemoveItems
        {
            get { return (bool)GetValue(CanUserRemoveItemsProperty); }
            set { SetValue(CanUserRemoveItemsProperty, value); }
        }

        public bool CanUserSortItems
        {
            get { return (bool)GetValue(CanUserSortItemsProperty); }
            set { SetValue(CanUserSortItemsProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public event EventHandler<CommitChangesEventsArgs> ValueChanging;

        public event EventHandler ValueChanged;

        /// <summary>
        /// Discards the working copy and copies the items of ItemsSource again.
        /// </summary>
        public void ReloadItems()
        {
            // Clearing first means a null ItemsSource leaves an empty working copy.
            Items.Clear();
            if (ItemsSource != null)
            {
                foreach (var item in ItemsSource)
                {
                    Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Writes the working copy back. Returns false when a ValueChanging handler cancelled.
        /// </summary>
        public bool CommitChanges()
        {
            // Both lists are snapshots, so a handler sees the before and after state even though
            // the write below clears the source. A null source counts as an empty list.
            var oldList = ItemsSource == null ? new List<object>() : ItemsSource.Cast<object>().ToList();
            var args = new CommitChangesEventsArgs { OldList = oldList, NewList = Items.ToList() };
            if (ValueChanging != null)
            {
                // A handler can set Cancel to stop the commit. NewList is settable too, and
                // whatever list it holds after the handlers run is what gets written back.
                ValueChanging(this, args);
            }
            if (args.Cancel)
            {
                return false;
            }

            // A growable, writable list is updated in place, so code holding that same object sees
            // the change. It is cleared and refilled: a source of [a, b] with a working copy of
            // [b, c] becomes [b, c].
            var target = ItemsSource as IList;
            if (target != null && !target.IsFixedSize && !target.IsReadOnly)
            {
                target.Clear();
                foreach (var item in args.NewList)
                {
                    target.Add(item);
                }
            }
            else if (ItemsSource is Array)
            {
                // An array is replaced by a new one of the same element type.
                var array = Array.CreateInstance(ItemsSource.GetType().GetElementType(), args.NewList.Count);
                // An item that is not of the array's element type makes this copy throw.
                args.NewList.CopyTo(array, 0);
                // Assigning the new array fires the ItemsSource callback, which reloads Items from
                // it. Anyone still holding the old array sees it unchanged, so they must read
                // ItemsSource again or handle ValueChanged.
                ItemsSource = array;
            }

            // ValueChanged is raised and true is returned even when the source was neither a
            // writable list nor an array and nothing was written.
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
            return true;
        }
    }
}
