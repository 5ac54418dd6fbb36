/*
 * Each internal property returns one fixed text that the extended controls display.
 */
namespace C1.Silverlight.Resources
{
    /// <summary>
    /// Texts of the C1.Silverlight.Extended controls.
    /// </summary>
    internal static class C1_Silverlight_Extended
    {
        internal static string AdvancedEditor_Collection
        {
            get { return "(Collection)"; }
        }

        internal static string AdvancedEditor_CollectionEditor
        {
            get { return "Collection Editor"; }
        }
    }
}
