/*
 * Declares handler delegates for events about changing property boxes, changed category containers
 * and changed property boxes.
 */
namespace C1.Silverlight.Extended
{
    public delegate void ChangingPropertyBoxEventHandler(object sender, ChangingPropertyBoxEventArgs e);
    public delegate void CategoryContainerChangedEventHandler(object sender, CategoryContainerChangedEventArgs e);
    public delegate void PropertyBoxChangedEventHandler(object sender, PropertyBoxChangedEventArgs e);
}
