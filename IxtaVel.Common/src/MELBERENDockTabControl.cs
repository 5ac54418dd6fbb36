/*
 * A docking tab container that takes its look from application resources and layers its own
 * DockMode property over the base docking control. Setting DockMode runs HandleDockModeChange,
 * which pushes the mode to the base control and raises PropertyChanged for the CanUser* and
 * IsDockIcon flags that the template's buttons can bind to. OnApplyTemplate finds the named
 * template buttons and wires their clicks to mode changes, flag changes or closing. Closing and
 * tab removal go through UIManager, which keeps the records of containers and tab items. Errors in
 * the constructor, template and close paths are logged through LogManager instead of being thrown.
 */
namespace IxtaVel.Common
{
    using C1.Silverlight;
    using C1.Silverlight.Docking;
    using IxtaVel.Common;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interactivity;
    using System.Windows.Media;
    using System.Windows.Media.Effects;

    /// <summary>
    /// Each part name matches one of the t* constants used in OnApplyTemplate, so a template that
    /// renames a button leaves that button without a click handler.
    /// </summary>
    [TemplatePart(Name = "Slide", Type = typeof(Button))]
    [TemplatePart(Name = "Maximize", Type = typeof(Button))]
    [TemplatePart(Name = "Dock", Type = typeof(Button))]
    [TemplatePart(Name = "Float", Type = typeof(Button))]
    [TemplatePart(Name = "Minimize", Type = typeof(Button))]
    [TemplatePart(Name = "Restore", Type = typeof(Button))]
    [TemplatePart(Name = "Close", Type = typeof(Button))]
    public class MELBERENDockTabControl : C1DockTabControl, INotifyPropertyChanged
    {
        /// <summary>
        /// These names are passed to GetTemplateChild and must stay equal to the TemplatePart names
        /// above.
        /// </summary>
        private const string tMinimize = "Minimize";
        private const string tMaximize = "Maximize";
        private const string tDock = "Dock";
        private const string tRestore = "Restore";
        private const string tClose = "Close";
        private const string tFloat = "Float";
        private const string tSlide = "Slide";
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Initializes a new instance of the MELBERENDockTabControl class.</summary>
        public MELBERENDockTabControl()
        {
            try
            {
                this.ShowMenu = false;
                // This assignment goes through this class's DockMode property, so the Docked case
                // of HandleDockModeChange runs: the dock icon is off, maximize, minimize and
                // restore are off, and sliding is allowed.
                this.DockMode = DockMode.Docked;
                this.ShowSingleTab = false;
                this.TabItemClose = C1TabItemCloseOptions.OnlyActive;
                // The template, brush, styles and item template are looked up by key in
                // App.Current.Resources, so the control depends on those keys being present in the
                // application's resources.
                this.Template = (ControlTemplate)App.Current.Resources["C1DockTabControlControlTemplate3"];
                // Closing a tab from its header removes that tab's entity from UIManager.
                this.TabItemClosed += new EventHandler<SourcedEventArgs>(MELBERENDockTabControl_TabItemClosed);
                this.Background = App.Current.Resources["Grey99"] as SolidColorBrush;
                this.HorizontalFill = true;
                this.VerticalFill = true;
                this.ItemContainerStyle = (Style)App.Current.Resources["C1DockTabItemStyle1"];
                this.ItemTemplate = (DataTemplate)App.Current.Resources["DataTemplate1"];
                this.Margin = new Thickness(1, 0, 0, 0);
                // GotFocus and LostFocus are routed events that bubble, so IsFocused follows focus
                // moving into or out of any element inside the control.
                this.GotFocus += new RoutedEventHandler(MELBERENDockTabControl_GotFocus);
                this.LostFocus += new RoutedEventHandler(MELBERENDockTabControl_LostFocus);
                this.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(MELBERENDockTabControl_MouseLeftButtonDown);

                // KeyBehavior is attached through System.Windows.Interactivity, so its key
                // handling applies to this control.
                KeyBehavior keyBehave = new KeyBehavior();
                Interaction.GetBehaviors(this).Add(keyBehave);

                this.ShowHeader = true;
            }
            catch (Exception ex)
            {
                // On any failure above, the control keeps only the settings applied before the
                // exception.
                LogManager.WriteErrorLog("MELBERENDockTabControl.cs", "MELBERENDockTabControl", ex);
            }
        }

        #region Window Events

        /// <summary>
        /// Clicking anywhere in the control hands the selected tab to UIManager.ManageFocus and
        /// then calls SetFocus. The cast requires the selected item to be a MELBERENDockTabItem.
        /// </summary>
        private void MELBERENDockTabControl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            UIManager.ManageFocus((MELBERENDockTabItem)this.SelectedItem);
            UIManager.SetFocus();
        }

        private void MELBERENDockTabControl_GotFocus(object sender, RoutedEventArgs e)
        {
            IsFocused = true;
        }

        private void MELBERENDockTabControl_LostFocus(object sender, RoutedEventArgs e)
        {
            IsFocused = false;
        }

        /// <summary>
        /// e.Source is the tab that was closed, and UIManager drops its record of it.
        /// </summary>
        private void MELBERENDockTabControl_TabItemClosed(object sender, SourcedEventArgs e)
        {
            try
            {
                UIManager.RemoveUIEntity((MELBERENDockTabItem)e.Source);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENDockTabControl.cs", "MELBERENDockTabControl_TabItemClosed", ex);
            }
        }

        #endregion

        /// <summary>Raises the ItemsChanged event.</summary>
        /// <param name="e">Arguments of the event being raised.</param>
        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                base.OnItemsChanged(e);

                // Only additions reach UIManager, while removals and resets are handled by the
                // base class alone.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    // Only the first of the new items is passed, and it must be a
                    // MELBERENDockTabItem, or the cast throws.
                    UIManager.ReplaceUIContainer(this, (MELBERENDockTabItem)e.NewItems[0]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENDockTabControl.cs", "OnItemsChanged", ex);
            }
        }

        /// <summary>
        /// Raises PropertyChanged for bindings and does nothing when there are no subscribers.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        #region Maximise Minimise and Close

        /// <summary>
        /// Set only from OnApplyTemplate. The setter attaches the Click handler only when the
        /// template supplied the button.
        /// </summary>
        Button _Minimize;
        internal Button Minimize
        {
            get { return _Minimize; }
            private set
            {
                if ((_Minimize = value) != null)
                {
                    _Minimize.Click += _Minimize_Click;
                }
            }
        }

        /// <summary>
        /// Minimize switches to sliding mode and does not change any size.
        /// </summary>
        void _Minimize_Click(object sender, RoutedEventArgs e)
        {
            DockMode = DockMode.Sliding;
        }

        Button _Maximize;
        internal Button Maximize
        {
            get { return _Maximize; }
            private set
            {
                if ((_Maximize = value) != null)
                {
                    _Maximize.Click += _Maximize_Click;
                }
            }
        }

        /// <summary>
        /// Maximize only flips the CanUser flags, enabling minimize and restore and disabling
        /// maximize. The control's size is not changed in this handler.
        /// </summary>
        void _Maximize_Click(object sender, RoutedEventArgs e)
        {
            CanUserMinimize = true;
            CanUserMaximize = false;
            CanUserRestore = true;
            
        }

        Button _Dock;
        /// <summary>
        /// The property is named Docking, while its field and template part are named Dock.
        /// </summary>
        internal Button Docking
        {
            get { return _Dock; }
            private set
            {
                if ((_Dock = value) != null)
                {
                    _Dock.Click += _Dock_Click;
                }
            }
        }

        /// <summary>
        /// Docks the control and then hands focus handling for the selected tab to UIManager.
        /// </summary>
        void _Dock_Click(object sender, RoutedEventArgs e)
        {
            DockMode = DockMode.Docked;
            UIManager.ManageFocus((MELBERENDockTabItem)this.SelectedItem);
        }

        private void _Gadget_Click(object sender, RoutedEventArgs e)
        {
            MELBERENMessageBox.Show("Gadget");
        }

        Button _Restore;
        internal Button Restore
        {
            get { return _Restore; }
            private set
            {
                if ((_Restore = value) != null)
                {
                    _Restore.Click += _Restore_Click;
                }
            }
        }

        /// <summary>
        /// Reverses maximize: restore is disabled while minimize and maximize are enabled.
        /// </summary>
        void _Restore_Click(object sender, RoutedEventArgs e)
        {
            CanUserMinimize = true;
            CanUserMaximize = true;
            CanUserRestore = false;
        }

        Button _Close;
        internal Button Close
        {
            get { return _Close; }
            private set
            {
                if ((_Close = value) != null)
                {
                    _Close.Click += _Close_Click;
                }
            }
        }

        /// <summary>
        /// There are three outcomes. A container for which CheckIfOEContainer returns a positive
        /// count is only hidden, through SetVisibility(0, 0). Otherwise, when VERSION_IS_SP16B is
        /// not "ON" and there are at least two tabs, the user is asked whether to close all tabs or
        /// only the active one. In every other case the whole container is removed at once.
        /// </summary>
        private void _Close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (UIManager.CheckIfOEContainer(this) > 0)
                    SetVisibility(0, 0);
                else
                {
                    if (ConfigManager.VERSION_IS_SP16B != "ON" && this.Items.Count() > 1)
                    {
                        // The handler is subscribed just before the prompt is shown and removes
                        // itself when the answer arrives, so each prompt is handled once.
                        IxtaVel.Common.ChildWindow.ConfirmationWindow.EventResult += new IxtaVel.Common.ChildWindow.ConfirmationWindow.dHandler(HandleUIContainerClosure);

                        IxtaVel.Common.ChildWindow.ConfirmationWindow.Show(
                            "IxtaVel",
                            "Do you want to close all tabs or close active tab?",
                            "Close all tabs",
                            "Close active tab"
                            );
                    }
                    else
                        UIManager.RemoveUIContainer(this, false);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENDockTabControl.cs", "_Close_Click", ex);
            }
        }

        /// <summary>
        /// A Yes result removes the whole container and No removes only the selected tab. Any other
        /// result leaves everything open.
        /// </summary>
        private void HandleUIContainerClosure(MessageBoxResult result)
        {
            try
            {
                // Unsubscribing first keeps this control from handling later prompts raised
                // through the same shared event. Removing a newly created delegate works because
                // delegates compare equal by target and method.
                IxtaVel.Common.ChildWindow.ConfirmationWindow.EventResult -= new IxtaVel.Common.ChildWindow.ConfirmationWindow.dHandler(HandleUIContainerClosure);
                if (result == MessageBoxResult.Yes)
                    UIManager.RemoveUIContainer(this, false);
                else if (result == MessageBoxResult.No)
                    UIManager.RemoveUIEntity((MELBERENDockTabItem)this.SelectedItem);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENDockTabControl.cs", "HandleUIContainerClosure", ex);
            }
        }

        /// <summary>
        /// Only the pair (0, 0) hides the control, and any other pair, such as (0, 300), makes it
        /// float. The numbers only choose the mode, and focus is then reset through UIManager.
        /// </summary>
        public void SetVisibility(double height, double width)
        {
            if (height == 0 && width == 0)
                DockMode = DockMode.Hidden;
            else
                DockMode = DockMode.Floating;
            UIManager.ReSetFocus(this);
        }

        Button _Float;
        internal Button Float
        {
            get { return _Float; }
            private set
            {
                if ((_Float = value) != null)
                {
                    _Float.Click += _Float_Click;
                }
            }
        }

        /// <summary>
        /// Floats the control and then hands focus handling for the selected tab to UIManager.
        /// </summary>
        void _Float_Click(object sender, RoutedEventArgs e)
        {
            DockMode = DockMode.Floating;
            UIManager.ManageFocus((MELBERENDockTabItem)this.SelectedItem);
        }
 
        Button _Slide;
        internal Button Slide
        {
            get { return _Slide; }
            private set
            {
                if ((_Slide = value) != null)
                {
                    _Slide.Click += _Slide_Click;
                }
            }
        }

        /// <summary>
        /// Has the same effect as the minimize button: the control switches to sliding mode.
        /// </summary>
        void _Slide_Click(object sender, RoutedEventArgs e)
        {
            DockMode = DockMode.Sliding;
        }
        #endregion

        #region DockMode properties

        /// <summary>
        /// Defaults to true. Setting it also copies the value to IsDockIcon, so the dock icon
        /// follows it.
        /// </summary>
        bool _CanUserDock = true;
        public bool CanUserDock
        {
            get { return _CanUserDock; }
            set
            {
                IsDockIcon = value;
                _CanUserDock = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CanUserDock"));
            }
        }

        /// <summary>
        /// Tracks keyboard focus inside the control for bindings and is set by the GotFocus and
        /// LostFocus handlers.
        /// </summary>
        bool _IsFocused = false;
        public bool IsFocused
        {
            get { return _IsFocused; }
            set
            {
                _IsFocused = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsFocused"));
            }
        }

        bool _CanUserMinimize = true;
        public bool CanUserMinimize
        {
            get { return _CanUserMinimize; }
            set
            {
                _CanUserMinimize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CanUserMinimize"));
            }
        }

        bool _CanUserMaximize = true;
        public bool CanUserMaximize
        {
            get { return _CanUserMaximize; }
            set
            {
                _CanUserMaximize = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CanUserMaximize"));
            }
        }

        bool _CanUserRestore = true;
        public bool CanUserRestore
        {
            get { return _CanUserRestore; }
            set
            {
                _CanUserRestore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CanUserRestore"));
            }
        }

        /// <summary>
        /// Floating and sliding reset this flag from CanUserDock, and docking clears it.
        /// </summary>
        bool _IsDockIcon = true;
        public bool IsDockIcon
        {
            get { return _IsDockIcon; }
            set
            {
                _IsDockIcon = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDockIcon"));
            }
        }

        /// <summary>
        /// Declared without override, so this property hides the base DockMode. Writes through a
        /// MELBERENDockTabControl reference run HandleDockModeChange, while writes through a
        /// C1DockTabControl reference go straight to the base and skip it.
        /// </summary>
        DockMode _DockMode;
        public DockMode DockMode
        {
            get { return _DockMode; }
            set
            {
                _DockMode = value;
                HandleDockModeChange();
            }
        }

        /// <summary>
        /// Each case sets base.DockMode first and then adjusts the base CanUser* switches and this
        /// class's notifying flags. The floating, sliding and docked cases turn maximize, minimize
        /// and restore off, while the hidden case leaves every flag as it was.
        /// </summary>
        private void HandleDockModeChange()
        {
            switch (_DockMode)
            {
                case DockMode.Floating:

                    base.DockMode = DockMode.Floating;
                    // Floating keeps the dock icon only when docking is allowed. The user can hide
                    // the control but cannot slide it or float it again.
                    IsDockIcon = CanUserDock;
                    base.CanUserSlide = false;
                    base.CanUserFloat = false;
                    base.CanUserHide = true;
                    CanUserMaximize = false;
                    CanUserMinimize = false;
                    CanUserRestore = false;
                    break;

                case DockMode.Sliding:

                    // Sliding also pins the control to the left edge and resets focus through
                    // UIManager.
                    base.DockMode = DockMode.Sliding;
                    IsDockIcon = CanUserDock;
                    base.CanUserFloat = true;
                    base.CanUserHide = true;
                    CanUserMaximize = false;
                    CanUserMinimize = false;
                    CanUserRestore = false;
                    base.CanUserSlide = false;
                    base.Dock = Dock.Left;
                    UIManager.ReSetFocus(this);
                    break;

                case DockMode.Docked:

                    base.DockMode = DockMode.Docked;
                    // Docked never shows the dock icon, and it is the only mode that lets the user
                    // slide.
                    IsDockIcon = false;
                    base.CanUserFloat = true;
                    base.CanUserHide = true;
                    CanUserMaximize = false;
                    CanUserMinimize = false;
                    CanUserRestore = false;
                    base.CanUserSlide = true;
                    break;

                case DockMode.Hidden:

                    // Hiding removes the container from UIManager unless CheckIfOEContainer
                    // returns a nonzero count, in which case the container just stays hidden.
                    base.DockMode = DockMode.Hidden;
                    if (UIManager.CheckIfOEContainer(this) == 0)
                        UIManager.RemoveUIContainer(this, false);
                    break;
            }
        }

        #endregion

        #region Template Handling
        public override void OnApplyTemplate()
        {
            #region OnApplyTemplate with ChildButtons
            try
            {
                // base.OnApplyTemplate runs first so the template's children exist before
                // GetTemplateChild looks them up.
                base.OnApplyTemplate();

                // "as Button" yields null for a missing or differently typed part, and the
                // property setter then attaches no handler.
                Minimize = GetTemplateChild(tMinimize) as Button;
                Maximize = GetTemplateChild(tMaximize) as Button;
                Docking = GetTemplateChild(tDock) as Button;
                Restore = GetTemplateChild(tRestore) as Button;
                Close = GetTemplateChild(tClose) as Button;
                Float = GetTemplateChild(tFloat) as Button;
                Slide = GetTemplateChild(tSlide) as Button;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("MELBERENDockTabControl.cs", "OnApplyTemplate", ex);
            }
            #endregion
        }

        #endregion
    }
}
