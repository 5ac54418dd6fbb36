using System;
using System.Windows;
using System.Windows.Media;
using Matrix3D = System.Windows.Media.Media3D.Matrix3D;

namespace C1.Silverlight.Extended
{
    /// <summary>
    /// 3D matrices in the row-vector convention: in A * B, A applies first.
    /// </summary>
    internal static class MatrixUtil
    {
        public static Matrix3D Translation(double x, double y, double z)
        {
            return new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, x, y, z, 1);
        }

        public static Matrix3D Scale(double x, double y, double z)
        {
            return new Matrix3D(x, 0, 0, 0, 0, y, 0, 0, 0, 0, z, 0, 0, 0, 0, 1);
        }

        public static Matrix3D RotationX(double degrees)
        {
            double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
            return new Matrix3D(1, 0, 0, 0, 0, c, s, 0, 0, -s, c, 0, 0, 0, 0, 1);
        }

        public static Matrix3D RotationY(double degrees)
        {
            double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
            return new Matrix3D(c, 0, -s, 0, 0, 1, 0, 0, s, 0, c, 0, 0, 0, 0, 1);
        }

        public static Matrix3D RotationZ(double degrees)
        {
            double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
            return new Matrix3D(c, s, 0, 0, -s, c, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);
        }

        /// <summary>
        /// Perspective toward an eye at distance d on the +Z axis: x and y are divided by 1 - z/d.
        /// </summary>
        public static Matrix3D Perspective(double d)
        {
            return new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, -1 / d, 0, 0, 0, 1);
        }

        /// <summary>
        /// The matrix a plane projection applies to an element of the given size: local offset
        /// and rotations about the centre of rotation, then the global offset, then the
        /// perspective about the element's centre with the eye where the field of view spans the
        /// element's width.
        /// </summary>
        public static Matrix3D ProjectionMatrix(PlaneProjection p, Size size)
        {
            double cx = p.CenterOfRotationX * size.Width, cy = p.CenterOfRotationY * size.Height, cz = p.CenterOfRotationZ;
            double eye = size.Width * 0.5 / Math.Tan(C1Reflector._planeProjectionFov / 2d);
            return Translation(-cx, -cy, -cz)
                * Translation(p.LocalOffsetX, p.LocalOffsetY, p.LocalOffsetZ)
                * RotationX(p.RotationX) * RotationY(p.RotationY) * RotationZ(p.RotationZ)
                * Translation(cx, cy, cz)
                * Translation(p.GlobalOffsetX, p.GlobalOffsetY, p.GlobalOffsetZ)
                * Translation(-size.Width / 2, -size.Height / 2, 0)
                * Perspective(eye)
                * Translation(size.Width / 2, size.Height / 2, 0);
        }
    }
}
