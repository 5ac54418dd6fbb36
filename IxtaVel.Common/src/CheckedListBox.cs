using System;
using System.Windows;
using System.Windows.Controls;

namespace IxtaVel.Common
{
/// <summary>
/// List box that shows its items with checkboxes
/// </summary>
[TemplatePart(Name = "SelectAll", Type = typeof(CheckBox))]
public class CheckedListBox : ListBox
    {
	   private CheckBox chkSelectAll;
    
	     /// <summary>
	     /// Default constructor for the checkedlistBox used to set the required properties
	     /// </summary>
	    public CheckedListBox()
        {
		 // If the "CheckBoxList" resource is missing, Style is set to null.
		 this.Style = Application.Current.Resources["CheckBoxList"] as Style ;
           this.SelectionMode =SelectionMode.Multiple;
	      this.SelectionChanged += new SelectionChangedEventHandler(CheckedListBox_SelectionChanged);
	    }

	   #region "Event Handler"

            /// <summary>
             /// Event handler for the selection changed event which makes
             /// the "Select All" checkbox unchecked
             /// </summary>
	      private void CheckedListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
            {
                try
                {
                    if (this.SelectAll != null)
                    {
                        // Detach the click handler before clearing the box so the change made here
                        // cannot trigger the select-all logic and wipe the user's picks.
                        this.SelectAll.Click -= new RoutedEventHandler(chkSelectAll_Click);
                        this.SelectAll.IsChecked = false;
                    }
                }
                finally
                {
                    // Reattach in finally so the box keeps working even if clearing it throws; the
                    // handler is attached only once because it was removed in the try block.
                    if (this.SelectAll != null)
                    {
                        this.SelectAll.Click += new RoutedEventHandler(chkSelectAll_Click);
                    }
                }
            }

           /// <summary>
            /// Event handler for the "Select all checkbox" click which in turn
            /// determines the checkbox checked state and then selects all the items in 
            /// the list box else removes all the selected items from the list box
            /// </summary>
	      private void chkSelectAll_Click(object sender, RoutedEventArgs e)
            {
                try
                {
                    // Stop listening while items are picked in bulk; otherwise every added item
                    // would clear the select-all box that the user just ticked.
                    this.SelectionChanged -= new SelectionChangedEventHandler(CheckedListBox_SelectionChanged);
                    CheckBox chk = sender as CheckBox;
                    if (chk != null)
                    {
                        if (chk.IsChecked == true)
                        {
                            // Clear first so that adding every item never adds an entry that is
                            // already selected.
                            this.SelectedItems.Clear();
			             for (int iItem = 0; iItem < this.Items.Count; iItem++)
                                {
                                    this.SelectedItems.Add(this.Items[iItem]);
                                }
                        }
                        else
                        {
                            this.SelectedItems.Clear();
                        }
                    }
                }
                finally
                {
                    // Always reattach, even if selecting fails, or manual picks would stop
                    // clearing the select-all box.
                    this.SelectionChanged += new SelectionChangedEventHandler(CheckedListBox_SelectionChanged);
                }
	      }

	   #endregion

	   #region "Properties"

           /// <summary>
            /// Get/sets the checkbox used to select all the items in the list
            /// </summary>
           internal CheckBox SelectAll
            {
                get
                {
                    return this.chkSelectAll;
                }
                private set
                {
                    this.chkSelectAll = value;

                    if (chkSelectAll != null)
                    {
                        // if count of selected items is equal to count of items then select all checkboxes checked.
                        if (this.SelectedItems.Count == this.Items.Count)
                            this.chkSelectAll.IsChecked = true;
                        // Each assignment adds another click handler, so applying the template
                        // twice with the same box would run the click logic twice.
                        this.chkSelectAll.Click += new RoutedEventHandler(chkSelectAll_Click);
                    }
                }
            }
	   #endregion

	   #region "Methods"

     	   /// <summary>
            /// Overrides the exiting ApplyTemplate() in which it looks for an child element of type checkbox
            /// with name 'chkAll' which will be tagged to the checkedlistbox
            /// </summary>
	      public override void OnApplyTemplate()
	      {
                try
                {
                    base.OnApplyTemplate();
                    // The name looked up is "chkAll", not the "SelectAll" declared in
                    // TemplatePart; a template without it leaves SelectAll null.
                    this.SelectAll = this.GetTemplateChild("chkAll") as CheckBox;
                }
                catch (Exception exp)
                {
                    LogManager.WriteErrorLog("CheckedListBox.cs", "OnApplyTemplate", exp);
                }
	      }

	  #endregion


    }
}
