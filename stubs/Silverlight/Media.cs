// Stands in for the Silverlight runtime's media types (System.Windows.Media[.Effects/.Imaging/.Media3D]): colours,
// brushes, transforms, projections, geometry and effects as plain value holders; VisualTreeHelper over the stand-in's
// visual tree and open popups; CompositionTarget.Rendering raised by a test or host. No rendering.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Media.Media3D;

namespace System.Windows.Media
{
    public partial struct Color : IFormattable
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public static Color FromArgb(byte a, byte r, byte g, byte b) { return new Color { A = a, R = r, G = g, B = b }; }
        public static bool operator ==(Color x, Color y) { return x.A == y.A && x.R == y.R && x.G == y.G && x.B == y.B; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object o) { return o is Color && (Color)o == this; }
        public override int GetHashCode() { return (A << 24) | (R << 16) | (G << 8) | B; }
        public override string ToString() { return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B); }
        public string ToString(IFormatProvider provider) { return ToString(); }
        string IFormattable.ToString(string format, IFormatProvider provider) { return ToString(); }
    }

    public sealed partial class Colors
    {
        static Color C(uint argb) { return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb); }
        public static Color Black { get { return C(0xFF000000); } }
        public static Color Blue { get { return C(0xFF0000FF); } }
        public static Color Gray { get { return C(0xFF808080); } }
        public static Color Green { get { return C(0xFF008000); } }
        public static Color Orange { get { return C(0xFFFFA500); } }
        public static Color Purple { get { return C(0xFF800080); } }
        public static Color Red { get { return C(0xFFFF0000); } }
        public static Color Transparent { get { return C(0x00FFFFFF); } }
        public static Color White { get { return C(0xFFFFFFFF); } }
        public static Color Yellow { get { return C(0xFFFFFF00); } }
    }

    public partial class FontFamily
    {
        public FontFamily(string familyName) { Source = familyName; }
        public string Source { get; private set; }
        public override bool Equals(object o) { var f = o as FontFamily; return f != null && f.Source == Source; }
        public override int GetHashCode() { return Source == null ? 0 : Source.GetHashCode(); }
        public override string ToString() { return Source; }
    }

    public enum Stretch { None = 0, Fill = 1, Uniform = 2, UniformToFill = 3 }

    public abstract partial class Brush : DependencyObject
    {
        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(Brush), new PropertyMetadata(1.0));
        public static readonly DependencyProperty TransformProperty = DependencyProperty.Register("Transform", typeof(Transform), typeof(Brush), null);
        public double Opacity { get { return (double)GetValue(OpacityProperty); } set { SetValue(OpacityProperty, value); } }
        public Transform Transform { get { return (Transform)GetValue(TransformProperty); } set { SetValue(TransformProperty, value); } }
    }

    public sealed partial class SolidColorBrush : Brush
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(SolidColorBrush), null);
        public SolidColorBrush() { }
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
        public override string ToString() { return Color.ToString(); }
    }

    public sealed partial class GradientStop : DependencyObject
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(GradientStop), null);
        public static readonly DependencyProperty OffsetProperty = DependencyProperty.Register("Offset", typeof(double), typeof(GradientStop), null);
        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
        public double Offset { get { return (double)GetValue(OffsetProperty); } set { SetValue(OffsetProperty, value); } }
    }
    public sealed partial class GradientStopCollection : PresentationFrameworkCollection<GradientStop> { }

    public abstract partial class GradientBrush : Brush
    {
        public static readonly DependencyProperty GradientStopsProperty = DependencyProperty.Register("GradientStops", typeof(GradientStopCollection), typeof(GradientBrush), null);
        protected GradientBrush() { GradientStops = new GradientStopCollection(); }
        public GradientStopCollection GradientStops { get { return (GradientStopCollection)GetValue(GradientStopsProperty); } set { SetValue(GradientStopsProperty, value); } }
    }

    public sealed partial class LinearGradientBrush : GradientBrush
    {
        public static readonly DependencyProperty StartPointProperty = DependencyProperty.Register("StartPoint", typeof(Point), typeof(LinearGradientBrush), null);
        public LinearGradientBrush() { }
        /// <summary>
        /// The angle argument is ignored here, so only the stops are kept. Silverlight instead sets
        /// the gradient's end point from the angle.
        /// </summary>
        public LinearGradientBrush(GradientStopCollection gradientStopCollection, double angle) { GradientStops = gradientStopCollection; }
        public Point StartPoint { get { return (Point)GetValue(StartPointProperty); } set { SetValue(StartPointProperty, value); } }
    }

    public abstract partial class TileBrush : Brush
    {
        public static readonly DependencyProperty StretchProperty = DependencyProperty.Register("Stretch", typeof(Stretch), typeof(TileBrush), new PropertyMetadata(Stretch.Fill));
        public Stretch Stretch { get { return (Stretch)GetValue(StretchProperty); } set { SetValue(StretchProperty, value); } }
    }

    public sealed partial class ImageBrush : TileBrush
    {
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ImageBrush), null);
        public ImageSource ImageSource { get { return (ImageSource)GetValue(ImageSourceProperty); } set { SetValue(ImageSourceProperty, value); } }
    }

    public abstract partial class ImageSource : DependencyObject { }
    public abstract partial class CacheMode : DependencyObject { }
    public sealed partial class BitmapCache : CacheMode { }

    public abstract partial class GeneralTransform : DependencyObject
    {
        public Point Transform(Point point)
        {
            Point r;
            if (!TryTransform(point, out r)) throw new InvalidOperationException("The transform could not be applied.");
            return r;
        }
        public abstract bool TryTransform(Point inPoint, out Point outPoint);
        public abstract GeneralTransform Inverse { get; }
    }

    public partial struct Matrix
    {
        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
        { M11 = m11; M12 = m12; M21 = m21; M22 = m22; OffsetX = offsetX; OffsetY = offsetY; notIdentity = true; }
        bool notIdentity;
        double m11, m22;
        public double M11 { get { return notIdentity ? m11 : 1; } set { Fix(); m11 = value; } }
        public double M12 { get; set; }
        public double M21 { get; set; }
        public double M22 { get { return notIdentity ? m22 : 1; } set { Fix(); m22 = value; } }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        void Fix() { if (!notIdentity) { m11 = 1; m22 = 1; notIdentity = true; } }
        public static Matrix Identity { get { return new Matrix(1, 0, 0, 1, 0, 0); } }
        public Point Transform(Point p) { return new Point(p.X * M11 + p.Y * M21 + OffsetX, p.X * M12 + p.Y * M22 + OffsetY); }
    }

    public abstract partial class Transform : GeneralTransform
    {
        internal virtual Matrix Value { get { return Matrix.Identity; } }
        public override bool TryTransform(Point inPoint, out Point outPoint) { outPoint = Value.Transform(inPoint); return true; }
        public override GeneralTransform Inverse
        {
            get
            {
                var m = Value;
                double det = m.M11 * m.M22 - m.M12 * m.M21;
                if (det == 0) return null;
                return new MatrixTransform
                {
                    Matrix = new Matrix(m.M22 / det, -m.M12 / det, -m.M21 / det, m.M11 / det,
                        (m.M21 * m.OffsetY - m.M22 * m.OffsetX) / det, (m.M12 * m.OffsetX - m.M11 * m.OffsetY) / det)
                };
            }
        }
    }

    public sealed partial class MatrixTransform : Transform
    {
        public static readonly DependencyProperty MatrixProperty = DependencyProperty.Register("Matrix", typeof(Matrix), typeof(MatrixTransform), new PropertyMetadata(Matrix.Identity));
        public Matrix Matrix { get { return (Matrix)GetValue(MatrixProperty); } set { SetValue(MatrixProperty, value); } }
        internal override Matrix Value { get { return Matrix; } }
    }

    public sealed partial class TranslateTransform : Transform
    {
        public static readonly DependencyProperty XProperty = DependencyProperty.Register("X", typeof(double), typeof(TranslateTransform), null);
        public static readonly DependencyProperty YProperty = DependencyProperty.Register("Y", typeof(double), typeof(TranslateTransform), null);
        public double X { get { return (double)GetValue(XProperty); } set { SetValue(XProperty, value); } }
        public double Y { get { return (double)GetValue(YProperty); } set { SetValue(YProperty, value); } }
        internal override Matrix Value { get { return new Matrix(1, 0, 0, 1, X, Y); } }
    }

    public sealed partial class ScaleTransform : Transform
    {
        public static readonly DependencyProperty ScaleXProperty = DependencyProperty.Register("ScaleX", typeof(double), typeof(ScaleTransform), new PropertyMetadata(1.0));
        public static readonly DependencyProperty ScaleYProperty = DependencyProperty.Register("ScaleY", typeof(double), typeof(ScaleTransform), new PropertyMetadata(1.0));
        public static readonly DependencyProperty CenterXProperty = DependencyProperty.Register("CenterX", typeof(double), typeof(ScaleTransform), null);
        public static readonly DependencyProperty CenterYProperty = DependencyProperty.Register("CenterY", typeof(double), typeof(ScaleTransform), null);
        public double ScaleX { get { return (double)GetValue(ScaleXProperty); } set { SetValue(ScaleXProperty, value); } }
        public double ScaleY { get { return (double)GetValue(ScaleYProperty); } set { SetValue(ScaleYProperty, value); } }
        public double CenterX { get { return (double)GetValue(CenterXProperty); } set { SetValue(CenterXProperty, value); } }
        public double CenterY { get { return (double)GetValue(CenterYProperty); } set { SetValue(CenterYProperty, value); } }
        internal override Matrix Value { get { return new Matrix(ScaleX, 0, 0, ScaleY, CenterX - ScaleX * CenterX, CenterY - ScaleY * CenterY); } }
    }

    public sealed partial class RotateTransform : Transform
    {
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register("Angle", typeof(double), typeof(RotateTransform), null);
        public static readonly DependencyProperty CenterXProperty = DependencyProperty.Register("CenterX", typeof(double), typeof(RotateTransform), null);
        public static readonly DependencyProperty CenterYProperty = DependencyProperty.Register("CenterY", typeof(double), typeof(RotateTransform), null);
        public double Angle { get { return (double)GetValue(AngleProperty); } set { SetValue(AngleProperty, value); } }
        public double CenterX { get { return (double)GetValue(CenterXProperty); } set { SetValue(CenterXProperty, value); } }
        public double CenterY { get { return (double)GetValue(CenterYProperty); } set { SetValue(CenterYProperty, value); } }
        internal override Matrix Value
        {
            get
            {
                double r = Angle * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
                return new Matrix(c, s, -s, c, CenterX - c * CenterX + s * CenterY, CenterY - s * CenterX - c * CenterY);
            }
        }
    }

    public sealed partial class TransformCollection : PresentationFrameworkCollection<Transform> { }

    public sealed partial class TransformGroup : Transform
    {
        public TransformCollection Children { get; set; } = new TransformCollection();
        internal override Matrix Value
        {
            get
            {
                var m = Matrix.Identity;
                foreach (var t in Children)
                {
                    var n = t.Value;
                    m = new Matrix(m.M11 * n.M11 + m.M12 * n.M21, m.M11 * n.M12 + m.M12 * n.M22,
                                   m.M21 * n.M11 + m.M22 * n.M21, m.M21 * n.M12 + m.M22 * n.M22,
                                   m.OffsetX * n.M11 + m.OffsetY * n.M21 + n.OffsetX, m.OffsetX * n.M12 + m.OffsetY * n.M22 + n.OffsetY);
                }
                return m;
            }
        }
    }

    public abstract partial class Geometry : DependencyObject
    {
        public Transform Transform { get; set; }
    }
    public sealed partial class RectangleGeometry : Geometry
    {
        public static readonly DependencyProperty RectProperty = DependencyProperty.Register("Rect", typeof(Rect), typeof(RectangleGeometry), null);
        public Rect Rect { get { return (Rect)GetValue(RectProperty); } set { SetValue(RectProperty, value); } }
    }
    /// <summary>Path data kept as its mini-language text (no geometry is computed).</summary>
    public sealed partial class PathGeometry : Geometry
    {
        public PathGeometry() { }
        internal PathGeometry(string data) { Data = data; }
        internal string Data;
        public override string ToString() { return Data; }
    }
    public sealed partial class GeometryGroup : Geometry
    {
        public List<Geometry> Children { get; set; } = new List<Geometry>();
    }

    public abstract partial class Projection : DependencyObject { }

    public sealed partial class PlaneProjection : Projection
    {
        public static readonly DependencyProperty CenterOfRotationXProperty = DependencyProperty.Register("CenterOfRotationX", typeof(double), typeof(PlaneProjection), new PropertyMetadata(0.5));
        public static readonly DependencyProperty CenterOfRotationYProperty = DependencyProperty.Register("CenterOfRotationY", typeof(double), typeof(PlaneProjection), new PropertyMetadata(0.5));
        public static readonly DependencyProperty CenterOfRotationZProperty = DependencyProperty.Register("CenterOfRotationZ", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty GlobalOffsetXProperty = DependencyProperty.Register("GlobalOffsetX", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty GlobalOffsetYProperty = DependencyProperty.Register("GlobalOffsetY", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty GlobalOffsetZProperty = DependencyProperty.Register("GlobalOffsetZ", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty LocalOffsetXProperty = DependencyProperty.Register("LocalOffsetX", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty LocalOffsetYProperty = DependencyProperty.Register("LocalOffsetY", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty LocalOffsetZProperty = DependencyProperty.Register("LocalOffsetZ", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty RotationXProperty = DependencyProperty.Register("RotationX", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty RotationYProperty = DependencyProperty.Register("RotationY", typeof(double), typeof(PlaneProjection), null);
        public static readonly DependencyProperty RotationZProperty = DependencyProperty.Register("RotationZ", typeof(double), typeof(PlaneProjection), null);
        public double CenterOfRotationX { get { return (double)GetValue(CenterOfRotationXProperty); } set { SetValue(CenterOfRotationXProperty, value); } }
        public double CenterOfRotationY { get { return (double)GetValue(CenterOfRotationYProperty); } set { SetValue(CenterOfRotationYProperty, value); } }
        public double CenterOfRotationZ { get { return (double)GetValue(CenterOfRotationZProperty); } set { SetValue(CenterOfRotationZProperty, value); } }
        public double GlobalOffsetX { get { return (double)GetValue(GlobalOffsetXProperty); } set { SetValue(GlobalOffsetXProperty, value); } }
        public double GlobalOffsetY { get { return (double)GetValue(GlobalOffsetYProperty); } set { SetValue(GlobalOffsetYProperty, value); } }
        public double GlobalOffsetZ { get { return (double)GetValue(GlobalOffsetZProperty); } set { SetValue(GlobalOffsetZProperty, value); } }
        public double LocalOffsetX { get { return (double)GetValue(LocalOffsetXProperty); } set { SetValue(LocalOffsetXProperty, value); } }
        public double LocalOffsetY { get { return (double)GetValue(LocalOffsetYProperty); } set { SetValue(LocalOffsetYProperty, value); } }
        public double LocalOffsetZ { get { return (double)GetValue(LocalOffsetZProperty); } set { SetValue(LocalOffsetZProperty, value); } }
        public double RotationX { get { return (double)GetValue(RotationXProperty); } set { SetValue(RotationXProperty, value); } }
        public double RotationY { get { return (double)GetValue(RotationYProperty); } set { SetValue(RotationYProperty, value); } }
        public double RotationZ { get { return (double)GetValue(RotationZProperty); } set { SetValue(RotationZProperty, value); } }
        /// <summary>
        /// This always returns the identity matrix, whatever rotations, offsets or centers are set.
        /// Silverlight's PlaneProjection builds this matrix from those properties.
        /// </summary>
        public Matrix3D ProjectionMatrix { get { return Matrix3D.Identity; } }
    }

    public sealed partial class Matrix3DProjection : Projection
    {
        public static readonly DependencyProperty ProjectionMatrixProperty = DependencyProperty.Register("ProjectionMatrix", typeof(Matrix3D), typeof(Matrix3DProjection), new PropertyMetadata(Matrix3D.Identity));
        public Matrix3D ProjectionMatrix { get { return (Matrix3D)GetValue(ProjectionMatrixProperty); } set { SetValue(ProjectionMatrixProperty, value); } }
    }


    public static partial class CompositionTarget
    {
        /// <summary>Raised once per frame by the real runtime; here a host or test calls RaiseRendering().</summary>
        public static event EventHandler Rendering;
        /// <summary>Stand-in: one frame tick.</summary>
        public static void RaiseRendering() { var h = Rendering; if (h != null) h(null, EventArgs.Empty); }
        /// <summary>Stand-in: whether anything listens for frame ticks.</summary>
    }

    public static partial class VisualTreeHelper
    {
        public static DependencyObject GetParent(DependencyObject reference)
        {
            var el = reference as UIElement;
            return el == null ? null : el.VisualParent;
        }
        public static int GetChildrenCount(DependencyObject reference)
        {
            var el = reference as UIElement;
            return el == null ? 0 : el.VisualChildren.Count;
        }
        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            var el = reference as UIElement;
            if (el == null || childIndex < 0 || childIndex >= el.VisualChildren.Count) throw new ArgumentOutOfRangeException("childIndex");
            return el.VisualChildren[childIndex];
        }
        public static IEnumerable<System.Windows.Controls.Primitives.Popup> GetOpenPopups() { return System.Windows.Controls.Primitives.Popup.OpenPopups.ToList(); }
        /// <summary>Elements under the point (host coordinates), topmost first: later children above earlier ones.</summary>
        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Point intersectingPoint, UIElement subtree)
        {
            var hits = new List<UIElement>();
            Collect(subtree, intersectingPoint, hits);
            hits.Reverse();
            return hits;
        }
        public static IEnumerable<UIElement> FindElementsInHostCoordinates(Rect intersectingRect, UIElement subtree)
        {
            // Only the rectangle's top-left corner is tested, so an element that overlaps the
            // rectangle elsewhere is not returned. Silverlight returns every element that
            // intersects the whole rectangle.
            return FindElementsInHostCoordinates(new Point(intersectingRect.X, intersectingRect.Y), subtree);
        }
        static void Collect(UIElement e, Point p, List<UIElement> hits)
        {
            if (e == null || e.Visibility != Visibility.Visible || !e.IsHitTestVisible) return;
            var o = e.AbsoluteOffset();
            var fe = e as FrameworkElement;
            double w = fe != null ? fe.ActualWidth : e.RenderSize.Width, h = fe != null ? fe.ActualHeight : e.RenderSize.Height;
            if (p.X >= o.X && p.X < o.X + w && p.Y >= o.Y && p.Y < o.Y + h) hits.Add(e);
            foreach (var c in e.VisualChildren.ToList()) Collect(c, p, hits);
        }
    }
}

namespace System.Windows.Media.Media3D
{
    public partial struct Matrix3D
    {
        public Matrix3D(double m11, double m12, double m13, double m14, double m21, double m22, double m23, double m24,
                        double m31, double m32, double m33, double m34, double offsetX, double offsetY, double offsetZ, double m44)
        {
            M11 = m11; M12 = m12; M13 = m13; M14 = m14; M21 = m21; M22 = m22; M23 = m23; M24 = m24;
            M31 = m31; M32 = m32; M33 = m33; M34 = m34; OffsetX = offsetX; OffsetY = offsetY; OffsetZ = offsetZ; M44 = m44;
        }
        public double M11 { get; set; }
        public double M12 { get; set; }
        public double M13 { get; set; }
        public double M14 { get; set; }
        public double M21 { get; set; }
        public double M22 { get; set; }
        public double M23 { get; set; }
        public double M24 { get; set; }
        public double M31 { get; set; }
        public double M32 { get; set; }
        public double M33 { get; set; }
        public double M34 { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public double OffsetZ { get; set; }
        public double M44 { get; set; }
        public static Matrix3D Identity { get { return new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1); } }

        double[] A()
        {
            return new[] { M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, OffsetX, OffsetY, OffsetZ, M44 };
        }

        /// <summary>Row-vector convention: in a*b, a applies first.</summary>
        public static Matrix3D operator *(Matrix3D a, Matrix3D b)
        {
            double[] x = a.A(), y = b.A(), r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += x[i * 4 + k] * y[k * 4 + j];
                    r[i * 4 + j] = s;
                }
            return new Matrix3D(r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8], r[9], r[10], r[11], r[12], r[13], r[14], r[15]);
        }
        public static bool operator ==(Matrix3D a, Matrix3D b) { return a.A().SequenceEqual(b.A()); }
        public static bool operator !=(Matrix3D a, Matrix3D b) { return !(a == b); }
        public override bool Equals(object o) { return o is Matrix3D && (Matrix3D)o == this; }
        public override int GetHashCode() { return M11.GetHashCode() ^ M22.GetHashCode() ^ OffsetX.GetHashCode(); }
        public override string ToString() { return string.Join(",", A().Select(v => v.ToString(CultureInfo.InvariantCulture))); }
    }
}

namespace System.Windows.Media.Effects
{
    public abstract partial class Effect : DependencyObject { }

    public sealed partial class DropShadowEffect : Effect { }
}

namespace System.Windows.Media.Imaging
{
    public abstract partial class BitmapSource : ImageSource
    {
    }

    public sealed partial class BitmapImage : BitmapSource
    {
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
    }

    /// <summary>Keeps the element it was made from; no pixels are rendered.</summary>
    public sealed partial class WriteableBitmap : BitmapSource
    {
        /// <summary>
        /// The transform argument is ignored and nothing is drawn. Silverlight renders the element,
        /// with that transform applied, into the bitmap's pixels.
        /// </summary>
        public WriteableBitmap(UIElement element, Transform transform)
        {
            if (element == null) throw new ArgumentNullException("element");
            Element = element;
        }
        /// <summary>Stand-in: the element this bitmap was taken from.</summary>
        public UIElement Element { get; private set; }
    }
}
