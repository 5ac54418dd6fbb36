/*
 * Parses six- or eight-digit hex color strings, with or without a leading '#', into Color values,
 * returning a default Color for empty, wrongly sized or unparsable input.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace C1.Silverlight.Extended
{
	/// <summary>
	/// Converts hex colors to .NET colors and vice versa.
	/// </summary>
	public static class WebColor
	{
		/// <summary>
		/// Converts the colorstring into framework color
		/// </summary>
		/// <param name="hexColor">For ex #ff000000</param>
		public static Color ToColor(string hexColor)
		{
			return ToColor(hexColor, 255);
		}

		/// <summary>
		/// Converts the colorstring into framework color
		/// </summary>
		/// <param name="hexColor">For ex #ff000000</param>
		public static Color ToColor(string hexColor, byte alpha)
		{
			// Null or empty input yields a default Color instead of throwing.
			if (String.IsNullOrEmpty(hexColor))
			{
				return new Color();
			}

			bool hasSharp = hexColor.StartsWith("#");

			if (hasSharp)
			{
				hexColor = hexColor.Substring(1);
			}

			if (hexColor.Length != 6 && hexColor.Length != 8)
			{
				return new Color();
			}

			string a;
			// Eight digits are read as AARRGGBB, so the first pair is alpha and the rest is RGB.
			if (hexColor.Length == 8)
			{
				a = hexColor.Substring(0, 2);
				hexColor = hexColor.Substring(2);
			}
			else
				a = String.Format("{0:X2}", alpha);

			var r = hexColor.Substring(0, 2);
			var g = hexColor.Substring(2, 2);
			var b = hexColor.Substring(4, 2);

			Color col = new Color();
			// Invalid hex digits throw here and are swallowed; col is assigned only after all four
			// parses succeed, so failure returns the default Color.
			try
			{
				int alphaValue = int.Parse(a, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				int redValue = int.Parse(r, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				int greenValue = int.Parse(g, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				int blueValue = int.Parse(b, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				col = Color.FromArgb(byte.Parse(alphaValue.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), byte.Parse(redValue.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), byte.Parse(greenValue.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture), byte.Parse(blueValue.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
			}
			catch
			{
			}
			return col;
		}
	}
}
