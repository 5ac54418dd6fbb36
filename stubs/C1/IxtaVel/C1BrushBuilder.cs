// Stands in for C1.Silverlight.C1BrushBuilder, an invisible template element that hands on a brush
// (Output) made from its Input, or from its design-time brush while no Input is set.
using System.Windows;
using System.Windows.Media;

namespace C1.Silverlight
{
    public partial class C1BrushBuilder : FrameworkElement
    {
        public Brush Input { get; set; }
        public Brush DesignBrush { get; set; }
        public Color DesignColor { get; set; }

        public Brush Output
        {
            get { return Input ?? DesignBrush; }
        }
    }
}
