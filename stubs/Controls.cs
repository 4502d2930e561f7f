// Stands in for the Silverlight plug-in, which can't be had here: the runtime's controls, the
// SDK's DataGrid and the Toolkit's pie chart. They draw nothing: each holds what is set on it.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace System.Windows.Controls
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList AddedItems { get; }
        public IList RemovedItems { get; }
    }

    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public string Background { get; set; }
        public Collection<UIElement> Children { get; } = new Collection<UIElement>();
        public Collection<RowDefinition> RowDefinitions { get; } = new Collection<RowDefinition>();
        public Collection<ColumnDefinition> ColumnDefinitions { get; } = new Collection<ColumnDefinition>();
    }

    public class RowDefinition
    {
        public string Height { get; set; }
    }

    public class ColumnDefinition
    {
        public string Width { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public double FontSize { get; set; }
        public string FontWeight { get; set; }
    }

    public class DataGrid : FrameworkElement
    {
        // Read at once when set, as the real grid does; the stand-in keeps the rows it read.
        IEnumerable itemsSource;
        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set { itemsSource = value.Cast<object>().ToList(); }
        }

        public bool AutoGenerateColumns { get; set; }
        public bool IsReadOnly { get; set; }
    }
}

namespace System.Windows.Controls.DataVisualization.Charting
{
    public interface ISeries
    {
    }

    public class Chart : FrameworkElement
    {
        public object Title { get; set; }
        public Collection<ISeries> Series { get; } = new Collection<ISeries>();
    }

    public class PieSeries : FrameworkElement, ISeries
    {
        public event SelectionChangedEventHandler SelectionChanged;

        // Read at once when set, as the real series does; the stand-in keeps the slices.
        IEnumerable itemsSource;
        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set { itemsSource = value.Cast<object>().ToList(); }
        }

        public string IndependentValuePath { get; set; }
        public string DependentValuePath { get; set; }
        public bool IsSelectionEnabled { get; set; }

        // Setting it is a click on that slice: SelectionChanged names the slice before as
        // removed and the new one as added.
        object selectedItem;
        public object SelectedItem
        {
            get { return selectedItem; }
            set
            {
                object removed = selectedItem;
                selectedItem = value;
                Application.Raise(delegate
                {
                    SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(
                        removed == null ? new object[0] : new object[] { removed },
                        value == null ? new object[0] : new object[] { value }));
                });
            }
        }
    }
}
