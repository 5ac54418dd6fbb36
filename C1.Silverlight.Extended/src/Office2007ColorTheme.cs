#if !WPF
using System.IO.IsolatedStorage;
using System.Windows.Browser;
#else
using System.Windows;
using System.Windows.Markup;
using System.IO.IsolatedStorage;
#endif
using System.Windows.Controls;

namespace C1.Silverlight.Extended
{
  /// <summary>
  /// Specifies the colors used by several built-in office color themes.
  /// </summary>
  public enum Office2007ColorTheme
  {
		/// <summary>
    /// Represents Standard theme.
    /// </summary>
		Standard,
		/// <summary>
		/// Represents Highlight theme.
		/// </summary>
    Highlight,
		/// <summary>
		/// Represents Office theme.
		/// </summary>
    Office,
		/// <summary>
		/// Represents Grayscale theme.
		/// </summary>
    GrayScale,
		/// <summary>
		/// Represents Apex theme.
		/// </summary>
    Apex,
		/// <summary>
		/// Represents Aspect theme.
		/// </summary>
    Aspect,
		/// <summary>
		/// Represents Civic theme.
		/// </summary>
    Civic,
		/// <summary>
		/// Represents Concourse theme.
		/// </summary>
    Concourse,
		/// <summary>
		/// Represents Equity theme.
		/// </summary>
    Equity,
		/// <summary>
		/// Represents Flow theme.
		/// </summary>
    Flow,
		/// <summary>
		/// Represents Foundry theme.
		/// </summary>
    Foundry,
		/// <summary>
		/// Represents Median theme.
		/// </summary>
    Median,
		/// <summary>
		/// Represents Metro theme.
		/// </summary>
    Metro,
		/// <summary>
		/// Represents Module theme.
		/// </summary>
    Module,
		/// <summary>
		/// Represents Opulent theme.
		/// </summary>
    Opulent,
		/// <summary>
		/// Represents Oriel theme.
		/// </summary>
    Oriel,
		/// <summary>
		/// Represents Origin theme.
		/// </summary>
    Origin,
		/// <summary>
		/// Represents Paper theme.
		/// </summary>
    Paper,
		/// <summary>
		/// Represents Solstice theme.	
		/// </summary>
    Solstice,
		/// <summary>
		/// Represents Technic theme.
		/// </summary>
    Technic,
		/// <summary>
		/// Represents Trek theme.
		/// </summary>
    Trek,
		/// <summary>
		/// Represents Urban theme.
		/// </summary>
    Urban,
		/// <summary>
		/// Represents Verve theme.
		/// </summary>
    Verve
  };
}
