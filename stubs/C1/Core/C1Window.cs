// Stands in for the component library's C1.Silverlight.C1Window: a headered window that is shown (modal or not),
// hidden, positioned and closed. Close() and a DialogResult other than None raise Closing and close unless a handler
// cancels; Hide() closes nothing and raises no Closing. A shown window lives in a popup of its own, open while the window
// is (VisualTreeHelper.GetOpenPopups lists it). No window chrome is drawn.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace C1.Silverlight
{
    public partial class C1Window : C1HeaderedContentControl
    {
        public static readonly DependencyProperty ShowMaximizeButtonProperty = DependencyProperty.Register("ShowMaximizeButton", typeof(bool), typeof(C1Window), new PropertyMetadata(true));
        public static readonly DependencyProperty ShowMinimizeButtonProperty = DependencyProperty.Register("ShowMinimizeButton", typeof(bool), typeof(C1Window), new PropertyMetadata(true));
        public static readonly DependencyProperty IsResizableProperty = DependencyProperty.Register("IsResizable", typeof(bool), typeof(C1Window), new PropertyMetadata(true));

        public bool ShowMaximizeButton { get { return (bool)GetValue(ShowMaximizeButtonProperty); } set { SetValue(ShowMaximizeButtonProperty, value); } }
        public bool ShowMinimizeButton { get { return (bool)GetValue(ShowMinimizeButtonProperty); } set { SetValue(ShowMinimizeButtonProperty, value); } }
        public bool IsResizable { get { return (bool)GetValue(IsResizableProperty); } set { SetValue(IsResizableProperty, value); } }

        /// <summary>Distance from the top of the application root.</summary>
        public double Top { get { return Canvas.GetTop(this); } set { Canvas.SetTop(this, value); } }
        /// <summary>Distance from the left of the application root.</summary>
        public double Left { get { return Canvas.GetLeft(this); } set { Canvas.SetLeft(this, value); } }

        MessageBoxResult dialogResult;
        /// <summary>Setting a result other than None closes the window (Closing may cancel).</summary>
        public MessageBoxResult DialogResult
        {
            get { return dialogResult; }
            set
            {
                dialogResult = value;
                if (value != MessageBoxResult.None) Close();
            }
        }

        /// <summary>Stand-in: whether the window is on screen (shown and neither hidden nor closed).</summary>
        public bool IsOpen { get; private set; }
        /// <summary>Stand-in: whether the last Show was ShowModal.</summary>
        public bool IsModal { get; private set; }

        public event CancelEventHandler Closing;

        public void Show() { Open(false); }
        public void ShowModal() { Open(true); }

        Popup popup;

        void Open(bool modal)
        {
            if (popup == null && Parent == null) popup = new Popup { Child = this };
            if (popup != null) popup.IsOpen = true;
            IsModal = modal;
            IsOpen = true;
            Visibility = Visibility.Visible;
            RaiseLoaded();
        }

        /// <summary>Takes the window off screen without closing it (no Closing).</summary>
        public void Hide()
        {
            if (popup != null) popup.IsOpen = false;
            IsOpen = false;
            Visibility = Visibility.Collapsed;
        }

        /// <summary>Raises Closing; unless cancelled, the window closes.</summary>
        public void Close()
        {
            var e = new CancelEventArgs();
            var h = Closing;
            if (h != null) h(this, e);
            if (e.Cancel) return;
            if (popup != null) popup.IsOpen = false;
            IsOpen = false;
            Visibility = Visibility.Collapsed;
            RaiseUnloaded();
        }

        /// <summary>Centres the window in the host's content area (uses Width/Height when set, else the actual size).</summary>
        public void CenterOnScreen()
        {
            var content = Application.Current.Host.Content;
            Left = (content.ActualWidth - Extent(Width, ActualWidth)) / 2;
            Top = (content.ActualHeight - Extent(Height, ActualHeight)) / 2;
        }

        /// <summary>Places the window so its windowAnchor point meets the reference element's referenceAnchor point.</summary>
        public void Position(Anchor windowAnchor, FrameworkElement reference, Anchor referenceAnchor)
        {
            Point origin = reference == null ? new Point() : reference.TransformToVisual(null).Transform(new Point());
            double rw = reference == null ? Application.Current.Host.Content.ActualWidth : reference.ActualWidth;
            double rh = reference == null ? Application.Current.Host.Content.ActualHeight : reference.ActualHeight;
            Point r = AnchorPoint(referenceAnchor, rw, rh);
            Point w = AnchorPoint(windowAnchor, Extent(Width, ActualWidth), Extent(Height, ActualHeight));
            Left = origin.X + r.X - w.X;
            Top = origin.Y + r.Y - w.Y;
        }

        static double Extent(double set, double actual) { return double.IsNaN(set) ? actual : set; }

        static Point AnchorPoint(Anchor a, double w, double h)
        {
            double x = a == Anchor.TopLeft || a == Anchor.Left || a == Anchor.BottomLeft ? 0 : a == Anchor.TopRight || a == Anchor.Right || a == Anchor.BottomRight ? w : w / 2;
            double y = a == Anchor.TopLeft || a == Anchor.Top || a == Anchor.TopRight ? 0 : a == Anchor.BottomLeft || a == Anchor.Bottom || a == Anchor.BottomRight ? h : h / 2;
            return new Point(x, y);
        }
    }
}
