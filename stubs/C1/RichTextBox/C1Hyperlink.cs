// Stands in for the component library's rich text hyperlink element (C1Hyperlink), not available here: a plain class,
// as 003's event args only carry it.
namespace C1.Silverlight.RichTextBox.Documents
{
    /// <summary>A hyperlink in a rich text document.</summary>
    public partial class C1Hyperlink
    {
    }
}
