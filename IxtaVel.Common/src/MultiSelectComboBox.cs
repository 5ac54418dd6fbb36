/*
 * A combo box whose drop-down holds a CheckedListBox for picking several items, with the picked
 * items shown as joined text in the closed box. SelectedItems, ItemsSource and DisplayMemberPath
 * are dependency properties on this class whose change callbacks forward the values to the inner
 * list box. When items are checked or unchecked, the inner list box's SelectionChanged handler
 * re-publishes SelectedItems, rebuilds the display text and raises OnSelectionChanged. The inner
 * list box is built in the constructor but enters the visual tree only in OnApplyTemplate, which
 * also finds the ContentPresenter that shows the text; text built before then waits in
 * selectedItemText.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace IxtaVel.Common
{
    /// <summary>
    /// OnApplyTemplate looks up template children by the names "ContentPresenter" and
    /// "grdContainer".
    /// </summary>
    [TemplatePart(Name = "MultiSelectListBox", Type = typeof(ListBox))]

    public class MultiSelectComboBox : ComboBox
    {
        /// <summary>
        /// The change callback runs only when the stored reference changes, which is why the
        /// selection handler sets null before reassigning the same collection.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(IList), typeof(MultiSelectComboBox), new PropertyMetadata(null, new PropertyChangedCallback(SelectedItemsChanged)));
        public IList SelectedItems
        {
            get
            {
                return (IList)GetValue(SelectedItemsProperty);
            }
            set
            {
                SetValue(SelectedItemsProperty, value);
            }
        }
            
        private static void SelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MultiSelectComboBox)d).BuildInternalSelectedItems(e.NewValue as IList);            
        }

        void BuildInternalSelectedItems(IList selectedItems)
        {
            if (selectedItems == null)
                return;
            // Skipped when the incoming list is the inner list box's own collection, since nothing
            // can be missing from it.
            if (MultiListBox != null && selectedItems != MultiListBox.SelectedItems)
            {
                // Iterates a copy, because removing from the collection being enumerated would
                // throw.
                foreach (object obj in MultiListBox.SelectedItems.Cast<object>().ToList())
                {
                    if (!selectedItems.Contains(obj))
                        MultiListBox.SelectedItems.Remove(obj);
                }
            }
            foreach (object obj in selectedItems)
            {
                // Items missing from the new list were unchecked above; new ones are checked here.
                if (!MultiListBox.SelectedItems.Contains(obj))
                    MultiListBox.SelectedItems.Add(obj);
            }
        }

        /// <summary>
        /// Registered on this class, so the value feeds only the inner list box and not the base
        /// ComboBox items.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(MultiSelectComboBox), new PropertyMetadata(null, new PropertyChangedCallback(ItemsSourceChanged)));
        public IEnumerable ItemsSource
        {
            get
            {
                return (IEnumerable)GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }

        private static void ItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MultiSelectComboBox)d).BuildInternalCollection(e.NewValue as IEnumerable);
        }

        void BuildInternalCollection(IEnumerable collection)
        {
            // Relies on MultiListBox, which exists from the end of construction onward.
            MultiListBox.ItemsSource = collection;
        }

        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(MultiSelectComboBox), new PropertyMetadata(null, new PropertyChangedCallback(DisplayaMemberPathChanged)));
        public string DisplayMemberPath
        {
            get
            {
                return (string)GetValue(DisplayMemberPathProperty);
            }
            set
            {
                SetValue(DisplayMemberPathProperty, value);
            }
        }
        private static void DisplayaMemberPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MultiSelectComboBox)d).BuildInternalDisplayaMember(e.NewValue as string);
        }
        void BuildInternalDisplayaMember(string DisplayMemberPath)
        {
            // Only a single property name works here, because GetDistinctList builds a getter name
            // from it.
            MultiListBox.DisplayMemberPath = DisplayMemberPath;
        }


        public MultiSelectComboBox()
        {
            // The style comes from the application resource keyed "MultiSelectComboBox", and its
            // template must contain the named parts.
            this.Style = Application.Current.Resources["MultiSelectComboBox"] as Style;
            // Runs the change callback while MultiListBox is still null; the list is empty, so the
            // add loop never touches it.
            SelectedItems = new List<Object>();
            MultiListBox = new CheckedListBox();
            // On the second callback the list is the inner collection itself, so the remove pass
            // is skipped and every item is already contained.
            SelectedItems = MultiListBox.SelectedItems;
            MultiListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(chkdLstBox_SelectionChanged);
            
        }

        void BindContentText()
        {
            // Without a path, items show through their string conversion; with one, each distinct
            // value of that property is shown once.
            if (string.IsNullOrEmpty(this.DisplayMemberPath))
            {
                BuildSelectedContentText(SelectedItems);
            }
            else
            {
                BuildSelectedContentText(GetDistinctList(SelectedItems, this.DisplayMemberPath));
            }
        }

        /// <summary> Returns Distinct List of an Items List , bse on given property name </summary>
        static List<String> GetDistinctList(IEnumerable list, string propertyName)
        {
            List<String> chkCollection = new List<String>();
            IEnumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Calls the public getter named "get_" plus the path, so a dotted path matches
                // nothing. An item lacking the getter makes GetMethod return null and the call
                // throw; a null value becomes an empty string through Convert.ToString.
                string chkstr = Convert.ToString(enumerator.Current.GetType().GetMethod("get_" + propertyName).Invoke(enumerator.Current, null));
                // For example, names "A", "B", "A" give the list "A", "B", shown as "A , B".
                if (!chkCollection.Contains(chkstr))
                {
                    chkCollection.Add(chkstr);
                }
            }
            return chkCollection;
        }

        
        //Creting Custom Event for Multi Selection Checkbox List

        #region Custome Event OnSelectionChange
        
        public event SelectionChangedEventHandler OnSelectionChanged;
        public void InvokeOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectionChangedEventHandler handler = this.OnSelectionChanged;
            if (handler != null)
                handler(sender, e);
        }

        #endregion

        #region ListBox Event Handling

        //Multi Check List box able's to binding command , when selectedItem's property is Null, cause of internal usage
        //Code-Behind need to be distinctly handle some issue for Binding Command
        
        void chkdLstBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Unhooked while SelectedItems is reassigned, so changes made by
                // BuildInternalSelectedItems cannot re-enter this handler.
                MultiListBox.SelectionChanged -= new System.Windows.Controls.SelectionChangedEventHandler(chkdLstBox_SelectionChanged);
                // Assigning the same collection again would register no change; the null step
                // makes the value change twice, so bindings read the current selection.
                SelectedItems = null;
                SelectedItems = this.MultiListBox.SelectedItems;
            }
            finally
            {
                // Runs in finally, so the handler is re-attached, the text rebuilt and
                // OnSelectionChanged raised even if the reassignment throws.
                MultiListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(chkdLstBox_SelectionChanged);
                BindContentText();
                InvokeOnSelectionChanged(sender, e);
            }

        }
        #endregion

        #region Selection Content Binding Method

        void BuildSelectedContentText(IList lstItems)
        {
            selectedItemText = string.Empty;
            // Reached only without a DisplayMemberPath, since the distinct list takes the
            // List<string> overload. "All" requires ItemsSource to be a string array: with three
            // strings and all three checked the text is "All", and with two checked it is "a , b".
            string[] allItems = ItemsSource as string[];
            if (allItems != null && lstItems.Count == allItems.Count())
            {
                selectedItemText = "All";
            }
            else
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (i == 0)
                    {
                        selectedItemText += lstItems[i];
                    }
                    else
                    {
                        selectedItemText = selectedItemText + " , " + lstItems[i];
                    }
                }
            }
            // Before the template is applied the text is only stored, and OnApplyTemplate pushes
            // it later.
            if (selectedContent != null)
                BindSelectedTextContent();
        }

        void BuildSelectedContentText(List<string> lstItems)
        {
            selectedItemText = string.Empty;
            for (int i = 0; i < lstItems.Count; i++)
            {
                if (i == 0)
                {
                    selectedItemText += lstItems[i];
                }
                else
                {
                    selectedItemText = selectedItemText + " , " + lstItems[i];
                }
            }
            if (selectedContent != null)
                BindSelectedTextContent();
        }

        #endregion

        #region Content Binding

        ContentPresenter selectedContent;
        string selectedItemText;
        CheckedListBox MultiListBox;

        void BindSelectedTextContent()
        {
            // The template's ContentPresenter must hold a TextBlock as its Content, or this cast
            // throws.
            TextBlock tb = (TextBlock)selectedContent.Content;
            tb.TextTrimming = System.Windows.TextTrimming.WordEllipsis;
            tb.Text = selectedItemText;
        }

        public override void OnApplyTemplate()
        {
            selectedContent = this.GetTemplateChild("ContentPresenter") as ContentPresenter;
            // Applies text that was built before the template existed.
            if (!string.IsNullOrEmpty(selectedItemText))
                BindSelectedTextContent();

            base.OnApplyTemplate();
            // The template must contain this grid, and the inner list box joins the visual tree
            // only here.
            Grid grdContainer = this.GetTemplateChild("grdContainer") as Grid;
            grdContainer.Children.Add(MultiListBox);
        }

        #endregion
    }
}
