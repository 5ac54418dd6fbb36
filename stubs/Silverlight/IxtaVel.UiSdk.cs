// Stands in for the Silverlight SDK controls the IxtaVel library uses (System.Windows.Controls.Label,
// ValidationSummary, ValidationSummaryItem) and the toolkit's GetVisualDescendants extension.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public partial class Label : ContentControl
    {
    }

    public partial class ValidationSummaryItem
    {
        public ValidationSummaryItem() { }

        public string Message { get; set; }
        public string MessageHeader { get; set; }
    }

    /// <summary>
    /// Lists validation errors. With a Target, it follows the errors its data context
    /// (an INotifyDataErrorInfo) reports: one item per message of each property.
    /// </summary>
    public partial class ValidationSummary : Control
    {
        UIElement _target;
        INotifyDataErrorInfo _source;

        public ValidationSummary()
        {
            Errors = new ObservableCollection<ValidationSummaryItem>();
        }

        public ObservableCollection<ValidationSummaryItem> Errors { get; private set; }

        public UIElement Target
        {
            get { return _target; }
            set
            {
                if (_source != null)
                    _source.ErrorsChanged -= Source_ErrorsChanged;
                _target = value;
                FrameworkElement element = value as FrameworkElement;
                _source = element == null ? null : element.DataContext as INotifyDataErrorInfo;
                if (_source != null)
                    _source.ErrorsChanged += Source_ErrorsChanged;
            }
        }

        void Source_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            foreach (ValidationSummaryItem item in Errors.Where(i => i.MessageHeader == e.PropertyName).ToList())
                Errors.Remove(item);
            foreach (object error in _source.GetErrors(e.PropertyName) ?? new object[0])
                Errors.Add(new ValidationSummaryItem() { Message = Convert.ToString(error), MessageHeader = e.PropertyName });
        }
    }
}

namespace System.Windows.Controls.Primitives
{
    public static class VisualTreeExtensions
    {
        /// <summary>Every element below this one in the visual tree, parents before their children.</summary>
        public static IEnumerable<DependencyObject> GetVisualDescendants(this DependencyObject element)
        {
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                yield return child;
                foreach (DependencyObject descendant in child.GetVisualDescendants())
                    yield return descendant;
            }
        }
    }
}
