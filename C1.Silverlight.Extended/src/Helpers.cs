/*
 * Extension methods that truncate a Point's X and Y coordinates toward zero to int.
 */
using System.Windows;

namespace C1.Silverlight.Extended
{
  internal static class Helpers
  {
    internal static int X(this Point p)
    {
      return (int)p.X;
    }

    internal static int Y(this Point p)
    {
      return (int)p.Y;
    }
  }
}
