// Stands in for C1.Silverlight.C1MaskedTextBox: a text box whose Value is its text without the
// mask's prompt characters. No mask editing is done here.
using System.Windows.Controls;

namespace C1.Silverlight
{
    public partial class C1MaskedTextBox : TextBox
    {
        const char PromptChar = '_';

        /// <summary>The typed value: the text with the prompt characters left out.</summary>
        public string Value
        {
            get { return (Text ?? string.Empty).Replace(PromptChar.ToString(), string.Empty); }
        }
    }
}
