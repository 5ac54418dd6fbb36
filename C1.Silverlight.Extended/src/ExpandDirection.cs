/*
 * Lists the four directions in which an element can expand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace C1.Silverlight.Extended
{
	public enum ExpandDirection { Down, Up, Left, Right }
}
