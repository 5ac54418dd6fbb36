/*
 * Holds how one piece of introduction text is displayed: the text itself plus its font size,
 * color, family, weight and style, margin, alignment, decorations and line height. Every value is
 * kept as a plain string, with no parsing or checks, so each property returns exactly what was
 * last assigned, or null if it was never set.
 */
namespace IxtaVel.Common
{
    public class IntroductionTextBoxObject
    {
        private string _Text;
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        /// <summary>
        /// Even numeric settings such as size stay as the assigned text here; nothing in this class
        /// turns them into numbers.
        /// </summary>
        private string _FontSize;
        public string FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }
        private string _FontColor;
        public string FontColor
        {
            get { return _FontColor; }
            set { _FontColor = value; }
        }


        private string _FontFamily;
        public string FontFamily
        {
            get { return _FontFamily; }
            set { _FontFamily = value; }
        }

        private string _FontWeight;
        public string FontWeight
        {
            get { return _FontWeight; }
            set { _FontWeight = value; }
        }

        /// <summary>
        /// Margin is unparsed text, so its format is never checked.
        /// </summary>
        private string _Margin;
        public string Margin
        {
            get { return _Margin; }
            set { _Margin = value; }
        }

        private string _TextAlignment;
        public string TextAlignment
        {
            get { return _TextAlignment; }
            set { _TextAlignment = value; }
        }

        private string _TextDecorations;
        public string TextDecorations
        {
            get { return _TextDecorations; }
            set { _TextDecorations = value; }
        }

        private string _LineHeight;
        public string LineHeight
        {
            get { return _LineHeight; }
            set { _LineHeight = value; }
        }

        private string _FontStyle;
        public string FontStyle
        {
            get { return _FontStyle; }
            set { _FontStyle = value; }
        }
    }
}
