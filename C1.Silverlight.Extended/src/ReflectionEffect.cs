using System.Windows;
using System.Windows.Media.Effects;
using Matrix3D = System.Windows.Media.Media3D.Matrix3D;

namespace C1.Silverlight.Extended
{
    /// <summary>
    /// An effect applied to a reflection. C1Reflector gives it the reflection's projection matrix
    /// (in units of the content width), the height of the mirror line and the eye position.
    /// </summary>
    public class ReflectionEffect : Effect
    {
        public static readonly DependencyProperty MatrixProperty =
            DependencyProperty.Register("Matrix", typeof(Matrix3D), typeof(ReflectionEffect), new PropertyMetadata(Matrix3D.Identity));

        public static readonly DependencyProperty ReflectionPlaneProperty =
            DependencyProperty.Register("ReflectionPlane", typeof(double), typeof(ReflectionEffect), null);

        public static readonly DependencyProperty EyeProperty =
            DependencyProperty.Register("Eye", typeof(Point), typeof(ReflectionEffect), null);

        public Matrix3D Matrix
        {
            get { return (Matrix3D)GetValue(MatrixProperty); }
            set { SetValue(MatrixProperty, value); }
        }

        public double ReflectionPlane
        {
            get { return (double)GetValue(ReflectionPlaneProperty); }
            set { SetValue(ReflectionPlaneProperty, value); }
        }

        public Point Eye
        {
            get { return (Point)GetValue(EyeProperty); }
            set { SetValue(EyeProperty, value); }
        }
    }
}
