/*
 * Lets a user reorder a list box by dragging. Pressing on an item builds a semi-transparent copy
 * of it, adds the copy to the list box's parent Panel at the item's position and captures the
 * mouse on the copy. Mouse moves slide the copy vertically within the list box bounds recorded on
 * Loaded, and scroll the list when the pointer nears its top or bottom edge. Releasing the button
 * works out a drop index from the item under the pointer, raises OnItemDropped so the subscriber
 * can move the data, and removes the copy. The code expects the list box's direct parent to be a
 * Panel, and it never changes Items itself.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Reflection;
using System.Windows.Interactivity;

namespace IxtaVel.Common
{
    public class ListBoxDragDropBehavior : Behavior<ListBox>
    {
        /// <summary>
        /// True from a press on an item until the button is released; the move and up handlers
        /// ignore events outside that window.
        /// </summary>
        private bool _isDragging = false;
        /// <summary>
        /// The floating copy currently in the parent Panel; null between drags.
        /// </summary>
        private DragItem _DragItem = null;
        /// <summary>
        /// Top and bottom of the list box in the parent Panel's coordinates. They clamp vertical
        /// movement and define the auto-scroll zones.
        /// </summary>
        private Point _ListBoxTop = new Point(0d, 0d);
        private Point _ListBoxBottom = new Point(0d, 0d);
        /// <summary>
        /// Panel position of the pressed item's top-left corner. The translate is the pointer Y
        /// minus this, and the Margin already puts the copy there, so its top edge lands on the
        /// pointer: with an item at Y=40 and the pointer at 55, the translate is 15 and the copy's
        /// top is at 55.
        /// </summary>
        private Point _DragOffset;
        private TranslateTransform _DragTranslate;
        /// <summary>
        /// Left margin of the border inside the copy, which shifts it 10 units right of the source
        /// item.
        /// </summary>
        private double _XOffset = 10d;
        /// <summary>
        /// Most recent item seen under the pointer during a drag; used as the target when the
        /// button is released over no item.
        /// </summary>
        private ListBoxItem _LastListBoxItem = null;

        public delegate void OnItemDroppedHandler(object sender, ItemDroppedEventArgs e);
        /// <summary>
        /// Raised only when the drop lands on an item whose DataContext differs from the dragged
        /// one; the list box is passed as sender.
        /// </summary>
        public event OnItemDroppedHandler OnItemDropped;

        protected override void OnAttached()
        {
            base.OnAttached();
            // The mouse-down handler is hooked on Loaded rather than here, together with measuring
            // the list box bounds.
            AssociatedObject.Loaded += AssociatedObject_Loaded;
            AssociatedObject.Unloaded += AssociatedObject_Unloaded;
        }

        private void AssociatedObject_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removes the mouse-down handler, which Loaded adds again when the list loads.
            AssociatedObject.RemoveHandler(ListBox.MouseLeftButtonDownEvent, new MouseButtonEventHandler(AssociatedObject_MouseLeftButtonDown));
            base.OnDetaching();
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            // at this stage the padding will have been calculated
            Panel panel = (AssociatedObject.Parent as Panel);
            // Maps list box coordinates into the parent Panel, the same space that the move and up
            // handlers measure the pointer in through the copy's parent.
            GeneralTransform toTarget = AssociatedObject.TransformToVisual(panel);
            _ListBoxTop = toTarget.Transform(new Point(0d, 0d));
            // The bounds are computed only on Loaded, so a later resize or move of the list box is
            // not reflected until it loads again.
            _ListBoxBottom = toTarget.Transform(new Point(0d, AssociatedObject.RenderSize.Height));

            // use AddHandler and don't worry about when trying to drag something outside the listbox
            AssociatedObject.AddHandler(ListBox.MouseLeftButtonDownEvent, new MouseButtonEventHandler(AssociatedObject_MouseLeftButtonDown), true /* handledEventsToo */ );
        }

        protected override void OnDetaching()
        {
            // detatch events
            if (AssociatedObject != null)
            {
                AssociatedObject.Loaded -= AssociatedObject_Loaded;
                AssociatedObject.Unloaded -= AssociatedObject_Unloaded;
                // RemoveHandler receives a new delegate, but delegates on the same target and
                // method compare equal, so it matches the one added on Loaded.
                AssociatedObject.RemoveHandler(ListBox.MouseLeftButtonDownEvent, new MouseButtonEventHandler(AssociatedObject_MouseLeftButtonDown));
            }
            base.OnDetaching();
        }

        private void AssociatedObject_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // only drag if the listbox item is clicked
            ListBoxItem listBoxItem = VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), AssociatedObject)
                .OfType<ListBoxItem>()
                .FirstOrDefault();

            // Hit testing from the root point finds the topmost ListBoxItem under the pointer; a
            // press on a scroll bar or empty space finds none and starts no drag.
            if (listBoxItem != null)
            {
                Panel panel = (AssociatedObject.Parent as Panel);
                _isDragging = true;
                _DragItem = CreateDragItem(listBoxItem);

                // determines the position of the listbox item relative to the panel (so we can add it)
                GeneralTransform toTarget = listBoxItem.TransformToVisual(panel);
                Point lbiPosition = toTarget.Transform(new Point(0d, 0d));
                _DragItem.HorizontalAlignment = HorizontalAlignment.Left;
                _DragItem.VerticalAlignment = VerticalAlignment.Top;
                // Left and top alignment with this Margin pins the copy over the original item;
                // all later movement goes through the translate.
                _DragItem.Margin = new Thickness(lbiPosition.X, lbiPosition.Y, 0d, 0d);

                // allows the dragging
                _DragTranslate = new TranslateTransform();
                _DragItem.RenderTransform = _DragTranslate;
                _DragItem.MouseMove += _DragItem_MouseMove;
                _DragItem.MouseLeftButtonUp += _DragItem_MouseLeftButtonUp;
                // The copy is placed in the list box's parent Panel rather than inside the list's
                // scrolled content.
                panel.Children.Add(_DragItem);
                // determine the drag offset (so the dragged item does not jump to the mous position)
                _DragOffset = lbiPosition;
                // Capturing the mouse on the copy routes later move and up events to it even when
                // the pointer leaves it.
                _DragItem.CaptureMouse();
            }
        }

        private void _DragItem_MouseMove(object sender, MouseEventArgs e )
        {
            if (_isDragging)
            {
                FrameworkElement parent = _DragItem.Parent as FrameworkElement;
                Point current = e.GetPosition(parent);
                // Only Y inside the bounds moves the copy, and X never changes. Example: with
                // bounds 0 to 300, a pointer at Y=320 leaves the translate at its last value.
                if ((current.Y >= _ListBoxTop.Y) && (current.Y <= _ListBoxBottom.Y))
                {
                    _DragTranslate.Y = current.Y - _DragOffset.Y;
                }
                //fairly hacky auto scrolling, but a decent demo
                ListBoxItem current_lbi = VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), AssociatedObject)
                .OfType<ListBoxItem>()
                .FirstOrDefault();

                if (current_lbi != null)
                {
                    // Kept even when no scrolling happens, so a release just outside the items
                    // still has a target.
                    _LastListBoxItem = current_lbi;
                    int current_index;
                    object itemBefore;
                    // Within one copy height of the top, the previous item is scrolled into view.
                    // Example: with the top at 0 and a copy 30 high, each move event with pointer
                    // Y below 30 scrolls up by one item.
                    if (current.Y < _ListBoxTop.Y + _DragItem.ActualHeight)
                    {
                        current_index = AssociatedObject.ItemContainerGenerator.IndexFromContainer(current_lbi);
                        if (current_index > 0)
                        {
                            itemBefore = AssociatedObject.Items.ElementAtOrDefault(current_index - 1);
                            if (itemBefore != null)
                            {
                                AssociatedObject.UpdateLayout();
                                AssociatedObject.ScrollIntoView(itemBefore);
                            }
                        }
                    }
                    // The matching zone at the bottom scrolls the next item into view.
                    // ElementAtOrDefault returns null past the last item, so hovering the last
                    // item scrolls nothing.
                    if (current.Y > _ListBoxBottom.Y - _DragItem.ActualHeight)
                    {
                        current_index = AssociatedObject.ItemContainerGenerator.IndexFromContainer(current_lbi);
                        if (current_index < AssociatedObject.Items.Count)
                        {
                            itemBefore = AssociatedObject.Items.ElementAtOrDefault(current_index + 1);
                            if (itemBefore != null)
                            {
                                AssociatedObject.UpdateLayout();
                                AssociatedObject.ScrollIntoView(itemBefore);
                            }
                        }
                    }
                }
            }
        }

        private void _DragItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release without an active drag is ignored.
            if (!_isDragging) return;
            FrameworkElement parent = _DragItem.Parent as FrameworkElement;
            Point current = e.GetPosition(parent);
 
            // State and handlers are cleared before the target is worked out, so each copy handles
            // exactly one release.
            _isDragging = false;
            _DragItem.ReleaseMouseCapture();
            _DragItem.MouseMove -= _DragItem_MouseMove;
            _DragItem.MouseLeftButtonUp -= _DragItem_MouseLeftButtonUp;
            ListBoxItem lbi = VisualTreeHelper.FindElementsInHostCoordinates(e.GetPosition(null), AssociatedObject)
            .OfType<ListBoxItem>()
            .FirstOrDefault();
            // A release over no item, such as below the last one, falls back to the last item seen
            // while moving. That is still null if the pointer never moved over an item.
            if (lbi == null && AssociatedObject.Items.Count > 0)
            {
                // mouse up after list box item
                lbi = _LastListBoxItem;
            }
            int index = -1;
            if (lbi != null)
            {
                // DataContexts are compared by reference, so a drop onto the dragged item itself
                // raises nothing.
                if (_DragItem.ListBoxItem.DataContext != lbi.DataContext)
                {
                    Point position = e.GetPosition(lbi);
                    int currentIndex = AssociatedObject.ItemContainerGenerator.IndexFromContainer(lbi);
                    // Only the first 5 units of the first item give index 0, which inserts at the
                    // top. Anywhere else gives the target index plus one: a release 20 units into
                    // the item at index 3 gives DropIndex 4. Both indexes refer to positions
                    // before any move.
                    if (currentIndex == 0 && position.Y < 5)
                    {
                        index = 0;
                    }
                    else
                    {
                        index = currentIndex + 1;
                    }
                    // raise the event
                    if (OnItemDropped != null)
                    {
                        // TargetPosition is the pointer position in the parent Panel, and
                        // MouseArgs is the release event itself.
                        OnItemDropped(
                            AssociatedObject,
                            new ItemDroppedEventArgs()
                            {
                                SourceItem = _DragItem.ListBoxItem,
                                SourceIndex = _DragItem.SourceIndex,
                                DropItem = lbi,
                                DropIndex = index,
                                TargetPosition = current,
                                MouseArgs = e
                            });
                    }
                }
            }

            Panel panel = (AssociatedObject.Parent as Panel);
            // The copy is removed whether or not an event was raised.
            if (panel != null) panel.Children.Remove(_DragItem);
            _DragItem = null;
        }

        private DragItem CreateDragItem(ListBoxItem lbi)
        {
            // Builds the floating copy: a Grid holding a bordered new ListBoxItem showing the same
            // data, plus a short line marker at its left.
            DragItem dragItem = new DragItem();
            // grab the index
            dragItem.SourceIndex = AssociatedObject.ItemContainerGenerator.IndexFromContainer(lbi);
            dragItem.HorizontalAlignment = HorizontalAlignment.Left;
            dragItem.VerticalAlignment = VerticalAlignment.Top;
            dragItem.Width = lbi.ActualWidth;
            dragItem.Height = lbi.ActualHeight;
            dragItem.Opacity = 0.7;
            // create main listboxitem
            dragItem.ListBoxItem = new ListBoxItem();
            dragItem.ListBoxItem.DataContext = lbi.DataContext;
            dragItem.ListBoxItem.Background = new SolidColorBrush(Color.FromArgb( 255, 186, 221, 233));

            // Content is chosen in order: the list's ItemTemplate with the original content, then
            // the DisplayMemberPath property value, then the raw content.
            DataTemplate itemTemplate = AssociatedObject.ItemTemplate;
            if (itemTemplate != null)
            {
                itemTemplate.LoadContent();
                dragItem.ListBoxItem.ContentTemplate = itemTemplate;
                dragItem.ListBoxItem.Content = lbi.Content;
            }
            else
            {
                // use reflection against the datacontext's type to find the value of the binding path
                if (!String.IsNullOrEmpty(AssociatedObject.DisplayMemberPath))
                {
                    // find the value for property
                    if (lbi.DataContext != null)
                    {
                        Type itemType = lbi.DataContext.GetType();
                        // GetProperty takes a single property name, so a dotted DisplayMemberPath
                        // finds nothing and the copy is left without content.
                        PropertyInfo itemProperty = itemType.GetProperty(AssociatedObject.DisplayMemberPath);
                        if (itemProperty != null)
                            dragItem.ListBoxItem.Content = 
                                Convert.ToString(itemProperty.GetValue(lbi.DataContext, null));
                    }
                }
                else
                {
                    dragItem.ListBoxItem.Content = lbi.Content;
                }
            }

            // create the indicator
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            // With Stretch.Fill, the figure's absolute coordinates are scaled into the 15 by 1
            // size set below.
            System.Windows.Media.PathFigure triangle = new System.Windows.Media.PathFigure();
            triangle.StartPoint = new Point(147d, 209d);
            triangle.Segments.Add(
                new System.Windows.Media.LineSegment() { Point = new Point(228d, 209d) });
            triangle.IsClosed = true;

            System.Windows.Media.PathGeometry triangleGeometry =
                new System.Windows.Media.PathGeometry() { Figures = new System.Windows.Media.PathFigureCollection() };

            triangleGeometry.Figures.Add(triangle);

            path.Data = triangleGeometry;
            // The marker stroke and the border both take the ForeBlack application resource.
            path.Stroke = Application.Current.Resources["ForeBlack"] as SolidColorBrush;
            path.Height = 1d;
            path.Width = 15d;
            path.Stretch = Stretch.Fill; 

            path.HorizontalAlignment = HorizontalAlignment.Left;
            path.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            // A negative left margin of 20 places the marker to the left of the copy's content.
            path.Margin = new Thickness(-20, 0, 0, 0);
                     
            // add the control and indicator to a panel
            Border dragControlBorder = new Border();
            dragControlBorder.Margin = new Thickness(_XOffset, 0, 0, 0);
            dragControlBorder.BorderBrush = Application.Current.Resources["ForeBlack"] as SolidColorBrush;
            dragControlBorder.BorderThickness = new Thickness(1d);

            Grid dragControl = new Grid();
            dragControl.Children.Add(dragItem.ListBoxItem);
            dragControl.Children.Add(path);
            dragControlBorder.Child = dragControl;
            dragItem.Children.Add(dragControlBorder);
  
            return dragItem;
        }
    }

    /// <summary>
    /// Grid that carries the copied item and the source item's index at press time.
    /// </summary>
    public class DragItem : Grid
    {
        public ListBoxItem ListBoxItem { get; set; }
        public int SourceIndex { get; set; }
    }

    /// <summary>
    /// Payload for OnItemDropped; the null and -1 defaults are overwritten whenever the event is
    /// raised.
    /// </summary>
    public class ItemDroppedEventArgs
    {
        public ListBoxItem SourceItem = null;
        public int SourceIndex = -1;
        public ListBoxItem DropItem = null;
        public int DropIndex = -1;
        public Point TargetPosition;
        public MouseButtonEventArgs MouseArgs;
    }
}
