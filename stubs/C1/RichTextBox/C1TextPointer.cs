// Stands in for the component library's rich text document position (C1TextPointer), not available here: a plain class,
// as 003's event args only carry it.
namespace C1.Silverlight.RichTextBox.Documents
{
    /// <summary>A position in a rich text document.</summary>
    public partial class C1TextPointer
    {
    }
}
