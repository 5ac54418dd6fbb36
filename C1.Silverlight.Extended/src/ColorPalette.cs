/*
 * Builds fixed colour rows for a colour picker. GetColorPalette creates an empty palette named
 * after the theme, then fills it in one of three ways: from literal value and name pairs, from a
 * computed grey ramp, or from HSL colours derived from the theme's numeric value. Afterwards the
 * palette is read only through Count and the indexer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace C1.Silverlight.Extended
{
    /// <summary>
    /// One colour of a palette and its display name.
    /// </summary>
    public class ColorPaletteEntry
    {
        /// <summary>
        /// With no name given, the colour's own ToString text becomes the display name.
        /// </summary>
        public ColorPaletteEntry(Color color) : this(color, color.ToString()) { }

        public ColorPaletteEntry(Color color, string colorName)
        {
            Color = color;
            ColorName = colorName;
        }

        public Color Color { get; private set; }

        public string ColorName { get; private set; }
    }

    /// <summary>
    /// A row of ten colours named after an <see cref="Office2007ColorTheme"/>. Theme palettes hold
    /// two background/text pairs and six accents; Standard, Highlight and GrayScale hold fixed
    /// colour rows.
    /// </summary>
    public class ColorPalette
    {
        /// <summary>
        /// Filled only inside GetColorPalette, and no public member adds to it, so a palette stays
        /// exactly as it was built.
        /// </summary>
        private readonly List<ColorPaletteEntry> _entries = new List<ColorPaletteEntry>();

        private ColorPalette(string themeName)
        {
            ThemeName = themeName;
        }

        public string ThemeName { get; private set; }

        public int Count
        {
            get { return _entries.Count; }
        }

        public ColorPaletteEntry this[int index]
        {
            get { return _entries[index]; }
        }

        public override string ToString()
        {
            return ThemeName;
        }

        public static ColorPalette GetColorPalette(Office2007ColorTheme theme)
        {
            // The enum name becomes ThemeName, which ToString also returns, so a list of palettes
            // shows the theme names.
            var palette = new ColorPalette(theme.ToString());
            switch (theme)
            {
                case Office2007ColorTheme.Standard:
                    palette.Add(0xC00000, "Dark Red", 0xFF0000, "Red", 0xFFC000, "Orange", 0xFFFF00, "Yellow", 0x92D050, "Light Green",
                                0x00B050, "Green", 0x00B0F0, "Light Blue", 0x0070C0, "Blue", 0x002060, "Dark Blue", 0x7030A0, "Purple");
                    break;
                case Office2007ColorTheme.Highlight:
                    palette.Add(0xFFFF00, "Yellow", 0x00FF00, "Bright Green", 0x00FFFF, "Turquoise", 0xFF00FF, "Pink", 0x0000FF, "Blue",
                                0xFF0000, "Red", 0x000080, "Dark Blue", 0x008080, "Teal", 0x008000, "Green", 0x800080, "Violet");
                    break;
                case Office2007ColorTheme.GrayScale:
                    for (int i = 0; i < 10; i++)
                    {
                        // Runs from white to black in nine steps using integer division: i = 0
                        // gives 255, i = 4 gives 255 - 1020/9 = 142, and i = 9 gives 0.
                        byte v = (byte)(255 - i * 255 / 9);
                        // The percentage in the name is truncated the same way, so i = 4 is named
                        // "Gray 44%".
                        palette._entries.Add(new ColorPaletteEntry(Color.FromArgb(255, v, v, v), "Gray " + (i * 100 / 9) + "%"));
                    }
                    break;
                default:
                    // Every other theme value gets colours derived from its numeric value.
                    palette.AddTheme((int)theme);
                    break;
            }
            return palette;
        }

        private void Add(params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
            {
                // Arguments must alternate an int and a string. An odd count throws on pairs[i +
                // 1], and a boxed value that is not an int throws on the unboxing cast.
                int rgb = (int)pairs[i];
                // Shifting and truncating to byte splits 0xRRGGBB into its parts: 0x92D050 gives
                // red 0x92, green 0xD0 and blue 0x50. Alpha is always fully opaque.
                _entries.Add(new ColorPaletteEntry(Color.FromArgb(255, (byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb), (string)pairs[i + 1]));
            }
        }

        /// <summary>
        /// Background 1 (white), Text 1 (black), Background 2 and Text 2 (a light and a dark tone
        /// of the theme's hue), then six accents spaced round the colour wheel from that hue.
        /// </summary>
        private void AddTheme(int index)
        {
            // The enum value picks the base hue, wrapped into 0 to 360: a value of 2 gives 94, and
            // 8 gives 376 % 360 = 16.
            float hue = (index * 47) % 360;
            _entries.Add(new ColorPaletteEntry(Colors.White, "Background 1"));
            _entries.Add(new ColorPaletteEntry(Colors.Black, "Text 1"));
            _entries.Add(new ColorPaletteEntry(new C1HslColor { Hue = hue, Saturation = 0.35f, Luminance = 0.9f }.ToColor(), "Background 2"));
            _entries.Add(new ColorPaletteEntry(new C1HslColor { Hue = hue, Saturation = 0.45f, Luminance = 0.22f }.ToColor(), "Text 2"));
            for (int i = 0; i < 6; i++)
            {
                // Accents step 60 degrees from the base hue and alternate luminance between 0.45
                // and 0.55. With hue 94 the accent hues are 94, 154, 214, 274, 334 and 34.
                var accent = new C1HslColor { Hue = (hue + i * 60) % 360, Saturation = 0.6f, Luminance = 0.45f + (i % 2) * 0.1f };
                _entries.Add(new ColorPaletteEntry(accent.ToColor(), "Accent " + (i + 1)));
            }
        }
    }
}
