// Stands in for the component library's C1.Silverlight.C1HslColor: a colour as hue (degrees, 0..360), saturation and
// luminance (0..1), converted to and from RGB.
using System;
using System.Windows.Media;

namespace C1.Silverlight
{
    public partial struct C1HslColor
    {
        public C1HslColor(Color color) : this()
        {
            float r = color.R / 255f, g = color.G / 255f, b = color.B / 255f;
            float max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            float l = (max + min) / 2, h = 0, s = 0, d = max - min;
            if (d > 0)
            {
                s = l > 0.5f ? d / (2 - max - min) : d / (max + min);
                if (max == r) h = (g - b) / d + (g < b ? 6 : 0);
                else if (max == g) h = (b - r) / d + 2;
                else h = (r - g) / d + 4;
                h *= 60;
            }
            Hue = h; Saturation = s; Luminance = l;
        }

        public float Hue { get; set; }
        public float Saturation { get; set; }
        public float Luminance { get; set; }

        public Color ToColor() { return ToColor(255); }

        public Color ToColor(byte alpha)
        {
            float h = ((Hue % 360) + 360) % 360 / 360f, s = Clamp(Saturation), l = Clamp(Luminance);
            float r, g, b;
            if (s == 0) r = g = b = l;
            else
            {
                float q = l < 0.5f ? l * (1 + s) : l + s - l * s, p = 2 * l - q;
                r = Channel(p, q, h + 1f / 3); g = Channel(p, q, h); b = Channel(p, q, h - 1f / 3);
            }
            return Color.FromArgb(alpha, (byte)Math.Round(r * 255), (byte)Math.Round(g * 255), (byte)Math.Round(b * 255));
        }

        /// <summary>A new colour: positive percent moves luminance toward white, negative toward black.</summary>
        public C1HslColor Lighter(int percent)
        {
            var c = this;
            float f = percent / 100f;
            c.Luminance = f >= 0 ? Luminance + (1 - Luminance) * f : Luminance * (1 + f);
            c.Luminance = Clamp(c.Luminance);
            return c;
        }

        static float Clamp(float v) { return v < 0 ? 0 : v > 1 ? 1 : v; }

        static float Channel(float p, float q, float t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1f / 6) return p + (q - p) * 6 * t;
            if (t < 0.5f) return q;
            if (t < 2f / 3) return p + (q - p) * (2f / 3 - t) * 6;
            return p;
        }
    }
}
