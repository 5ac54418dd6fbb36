/*
 * Pairs a Color with the Point where it is located.
 */
using System.Windows;
using System.Windows.Media;

namespace C1.Silverlight.Extended
{
  internal struct ColorInfo
  {
    public Color Color { get; set; }

    public Point Location { get; set; }
  }
}
