// Stand-in for the Silverlight System.Windows.Clipboard (the grid's copy and paste keys): text kept in this process.
namespace System.Windows
{
    public static partial class Clipboard
    {
        static string _text;

        public static void SetText(string text)
        {
            if (text == null)
                throw new ArgumentNullException("text");
            _text = text;
        }
        public static string GetText() { return _text ?? string.Empty; }
        public static bool ContainsText() { return !string.IsNullOrEmpty(_text); }
    }
}
