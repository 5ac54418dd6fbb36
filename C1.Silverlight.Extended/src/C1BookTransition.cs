/*
 * Abstract base for turning the page of a book item.
 */
namespace C1.Silverlight.Extended
{
	using System.Windows;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Effects;

	internal abstract class C1BookTransition
	{
		/// <summary>
		/// Shadow flags and book size are passed on each call.
		/// </summary>
		public abstract void Turn(C1BookItem item, bool showOuterShadows, bool showInnerShadows, Size bookSize);
	}
}
