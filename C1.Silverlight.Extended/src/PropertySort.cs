/*
 * Lists the six orderings for properties: none, alphabetical, categorized or custom.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace C1.Silverlight.Extended
{
	public enum PropertySort { NoSort, Alphabetical, Categorized, CategorizedAlphabetical, CategorizedCustom, Custom }
}
