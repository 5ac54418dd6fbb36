/*
 * Edits a list-valued property in a popup window: the button supplied by the base class opens a
 * window that holds a CollectionEditorControl. The constructor builds that inner control, hands it
 * the parent grid's editors and attribute lists, and binds its styles and permission flags to this
 * editor's matching properties. Attach binds the inner control's items to the chosen property and
 * prepares the window header. The inner control's change events are passed out again with the
 * property's member name added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;using C1.Silverlight.Resources;
using System.Windows.Controls;using System.Windows;
using System.ComponentModel;
using System.Windows.Data;
using System.Collections;

namespace C1.Silverlight.Extended.PropertyGrid
{
	/// <summary>
	/// Type editor for collection properties.
	/// </summary>
	public class CollectionEditor : AdvancedEditor, ITypeEditorControl
	{
		#region ** fields
		public static readonly DependencyProperty EditorStyleProperty = 
			DependencyProperty.Register("EditorStyle", typeof(Style), typeof(CollectionEditor), null);
		public static readonly DependencyProperty SelectorStyleProperty = 
			DependencyProperty.Register("SelectorStyle", typeof(Style), typeof(CollectionEditor), null);

		/// <summary>
		/// Supplies the editors and attribute lists given to the inner control, and is passed on to
		/// every copy made by Create.
		/// </summary>
		C1PropertyGrid _parent;
		#endregion

		#region ** object model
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

		/// <summary>
		/// All three permission flags default to true and reach the inner control only through the
		/// bindings set up in the constructor.
		/// </summary>
		public static readonly DependencyProperty CanUserAddItemsProperty =
			DependencyProperty.Register("CanUserAddItems", typeof(bool), typeof(CollectionEditor), new PropertyMetadata(true));

		public bool CanUserAddItems
		{
			get { return (bool)GetValue(CanUserAddItemsProperty); }
			set { SetValue(CanUserAddItemsProperty, value); }
		}

		public static readonly DependencyProperty CanUserRemoveItemsProperty =
			DependencyProperty.Register("CanUserRemoveItems", typeof(bool), typeof(CollectionEditor), new PropertyMetadata(true));

		public bool CanUserRemoveItems
		{
			get { return (bool)GetValue(CanUserRemoveItemsProperty); }
			set { SetValue(CanUserRemoveItemsProperty, value); }
		}

		public static readonly DependencyProperty CanUserSortItemsProperty =
			DependencyProperty.Register("CanUserSortItems", typeof(bool), typeof(CollectionEditor), new PropertyMetadata(true));

		public bool CanUserSortItems
		{
			get { return (bool)GetValue(CanUserSortItemsProperty); }
			set { SetValue(CanUserSortItemsProperty, value); }
		}
		#endregion

		#region ** ctor
		public CollectionEditor(C1PropertyGrid parent)
		{
			_parent = parent;

			// create inner editor control
			var innerEditor = new CollectionEditorControl();
			// The inner control takes the parent's editors and attribute lists as they stand when
			// this editor is constructed.
			innerEditor.AvailableEditors = _parent.AvailableEditors;
			innerEditor.PropertyAttributes = _parent.PropertyAttributes;
			innerEditor.MethodAttributes = _parent.MethodAttributes;
			innerEditor.ValueChanging += innerEditor_ValueChanging;
			innerEditor.ValueChanged += innerEditor_ValueChanged;

			// bind inner editor properties
			innerEditor.SetBinding(CollectionEditorControl.EditorStyleProperty, Extensions.From(new Binding(), this, x => x.EditorStyle));
			// Because these are bindings, styles or permission flags set later on this editor
			// still reach the inner control.
			innerEditor.SetBinding(CollectionEditorControl.SelectorStyleProperty, Extensions.From(new Binding(), this, x => x.SelectorStyle));
			innerEditor.SetBinding(CollectionEditorControl.CanUserAddItemsProperty, Extensions.From(new Binding(), this, x => x.CanUserAddItems));
			innerEditor.SetBinding(CollectionEditorControl.CanUserRemoveItemsProperty, Extensions.From(new Binding(), this, x => x.CanUserRemoveItems));
			innerEditor.SetBinding(CollectionEditorControl.CanUserSortItemsProperty, Extensions.From(new Binding(), this, x => x.CanUserSortItems));

			// refresh labels
			Label = C1_Silverlight_Extended.AdvancedEditor_Collection;
			// No window exists yet, so setting Editor does nothing visible until CreateWindow
			// makes this control the window content.
			Editor = innerEditor;
		}

		public virtual ITypeEditorControl Create()
		{
			// The copy shares the parent and repeats the three permission flags; EditorStyle and
			// SelectorStyle are not carried over.
			return new CollectionEditor(_parent)
			{
				CanUserAddItems = this.CanUserAddItems,
				CanUserRemoveItems = this.CanUserRemoveItems,
				CanUserSortItems = this.CanUserSortItems
			};
		}

		public virtual bool Supports(PropertyAttribute Property)
		{
			// A List<string> or string[] property is accepted because both implement IList, while
			// a type that only implements IEnumerable is not.
			return typeof(IList).IsAssignableFrom(Property.PropertyInfo.PropertyType);
		}

		#endregion

		#region ** private fields

		PropertyAttribute _selectedProperty;
		string windowHeader;
		#endregion

		public virtual void Attach(PropertyAttribute property)
		{
			_selectedProperty = property;

			// bind the editor
			var innerEditor = (CollectionEditorControl)Editor;
			// The inner control's ItemsSource is bound to the attached property's value.
			BindingHelper.BindEditor(innerEditor, CollectionEditorControl.ItemsSourceProperty, property, null);

			// The header text is only stored here; it reaches the window in OnWindowCreated.
			windowHeader = string.Format("{0}: {1}", C1_Silverlight_Extended.AdvancedEditor_CollectionEditor, property.MemberName);

		}

		protected override void OnWindowCreated(C1Window win)
		{
			base.OnWindowCreated(win);

			// The window is created once, on the first open, so it gets the header of the property
			// attached at that moment; a later Attach does not change the header of a window that
			// already exists.
			win.Header = windowHeader;
			win.MinWidth = 400;
		}

		public virtual void Detach(PropertyAttribute property)
		{
			var innerCollectionEditor = Editor as CollectionEditor;
			if (innerCollectionEditor != null)
			{
				innerCollectionEditor.ValueChanged -= innerEditor_ValueChanged;
			}
		}

		public event PropertyChangedEventHandler ValueChanged;
		public event EventHandler<PropertyCommitChangesEventsArgs> ValueChanging;

		protected void OnValueChanged()
		{
			// Needs Attach to have run first, because _selectedProperty supplies the member name
			// for the event arguments.
			if (ValueChanged != null)
				ValueChanged(this, new PropertyChangedEventArgs(_selectedProperty.MemberName));
		}

		protected void OnValueChanging(CommitChangesEventsArgs args)
		{
			if (ValueChanging != null)
			{
				var ea = new PropertyCommitChangesEventsArgs()
				{
					PropertyName = _selectedProperty.MemberName,
					Cancel = args.Cancel,
					NewList = args.NewList,
					OldList = args.OldList,
				};

				ValueChanging(this, ea);

				// Copying Cancel back lets any ValueChanging handler veto the change reported by
				// the inner control.
				args.Cancel = ea.Cancel;
			}
		}

		protected override void OnOpenButtonClick(object sender, RoutedEventArgs e)
		{
			// reload items so that, if the property value was changed, the items are refreshed
			var innerEditor = Editor as CollectionEditorControl;
			// Reloads before the base call shows the window, so the list reflects the property's
			// current value.
			if (innerEditor != null)
				innerEditor.ReloadItems();

			base.OnOpenButtonClick(sender, e);
		}

		void innerEditor_ValueChanged(object sender, EventArgs e)
		{
			OnValueChanged();
		}

		void innerEditor_ValueChanging(object sender, CommitChangesEventsArgs e)
		{
			OnValueChanging(e);
		}
	}
}
