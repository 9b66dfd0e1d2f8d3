// Stand-in for Telerik UI for WPF: a plain grid of rows and columns with selection and filtering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Expression = System.Linq.Expressions.Expression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// This class is empty in this stub, while Telerik's SelectionChangeEventArgs carries the added
    /// and removed items.
    /// </summary>
    public class SelectionChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Shows the rows of ItemsSource that pass FilterDescriptors, one cell per visible column, under
    /// a header row with each bound column's FilteringControl.
    /// </summary>
    public class RadGridView : ContentControl
    {
        /// <summary>
        /// Here only setting ItemsSource rebuilds the grid, and the stub does not follow changes
        /// inside an observable source the way Telerik's grid does.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(IEnumerable), typeof(RadGridView),
            new PropertyMetadata(null, (d, e) => ((RadGridView)d).Refresh()));

        private readonly Grid _panel = new Grid();
        private readonly List<GridViewCell> _cells = new List<GridViewCell>();

        public RadGridView()
        {
            Columns = new ObservableCollection<GridViewColumn>();
            Columns.CollectionChanged += OnColumnsChanged;
            SelectedItems = new ObservableCollection<object>();
            SelectedItems.CollectionChanged += OnSelectedItemsChanged;
            FilterDescriptors = new ObservableCollection<FilterDescriptorBase>();
            FilterDescriptors.CollectionChanged += (sender, e) => Refresh();
            // These flags are only stored, and nothing in this stub reads them, so it has no
            // virtualization, no switch for the filtering UI and no group panel, unlike Telerik's
            // grid.
            EnableColumnVirtualization = EnableRowVirtualization = IsFilteringAllowed = ShowGroupPanel = true;
            Content = new ScrollViewer { Content = _panel };
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public ObservableCollection<GridViewColumn> Columns { get; private set; }
        public ObservableCollection<object> SelectedItems { get; private set; }
        public ObservableCollection<FilterDescriptorBase> FilterDescriptors { get; private set; }
        public SelectionMode SelectionMode { get; set; }
        public bool EnableColumnVirtualization { get; set; }
        public bool EnableRowVirtualization { get; set; }
        public bool IsFilteringAllowed { get; set; }
        public bool ShowGroupPanel { get; set; }

        public event EventHandler<SelectionChangeEventArgs> SelectionChanged;

        private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (GridViewColumn column in e.NewItems)
                {
                    column.DataControl = this;
                    var bound = column as GridViewBoundColumnBase;
                    if (bound != null && bound.FilteringControl != null) bound.FilteringControl.Prepare(bound);
                }
            }
            Refresh();
        }

        /// <summary>
        /// Rebuilds the header and the cells of the rows that pass every filter.
        /// </summary>
        internal void Refresh()
        {
            var columns = Columns.Where(c => c.IsVisible).OrderBy(c => c.DisplayIndex < 0 ? int.MaxValue : c.DisplayIndex).ToList();
            // The shown filtering controls stay in place, so a typing user keeps the focus.
            var headers = columns.OfType<GridViewBoundColumnBase>().Select(b => b.FilteringControl).OfType<UIElement>().ToList();
            foreach (var child in _panel.Children.Cast<UIElement>().Except(headers).ToList()) _panel.Children.Remove(child);
            _panel.RowDefinitions.Clear();
            _panel.ColumnDefinitions.Clear();
            _cells.Clear();
            var rows = ItemsSource == null ? new List<object>() : ItemsSource.Cast<object>().Where(RowFilter()).ToList();
            for (var r = 0; r <= rows.Count; r++) _panel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (var c = 0; c < columns.Count; c++)
            {
                _panel.ColumnDefinitions.Add(new ColumnDefinition());
                var bound = columns[c] as GridViewBoundColumnBase;
                if (bound != null && bound.FilteringControl is UIElement) Place((UIElement)bound.FilteringControl, 0, c);
                for (var r = 0; r < rows.Count; r++)
                {
                    var cell = new GridViewCell { DataContext = rows[r], Background = Brushes.Transparent };
                    cell.Content = columns[c].CreateCellElement(cell, rows[r]);
                    cell.MouseLeftButtonUp += OnCellClick;
                    _cells.Add(cell);
                    Place(cell, r + 1, c);
                }
            }
            ShowSelection();
        }

        private void Place(UIElement element, int row, int column)
        {
            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);
            if (!_panel.Children.Contains(element)) _panel.Children.Add(element);
        }

        /// <summary>
        /// All of the grid's filters joined with And, compiled once per row type.
        /// </summary>
        private Func<object, bool> RowFilter()
        {
            var all = new CompositeFilterDescriptor();
            foreach (var descriptor in FilterDescriptors) all.FilterDescriptors.Add(descriptor);
            var compiled = new Dictionary<Type, Delegate>();
            return item =>
                {
                    Delegate filter;
                    if (!compiled.TryGetValue(item.GetType(), out filter))
                    {
                        var parameter = Expression.Parameter(item.GetType(), "item");
                        filter = Expression.Lambda(all.CreateFilterExpression(parameter), parameter).Compile();
                        compiled[item.GetType()] = filter;
                    }
                    return (bool)filter.DynamicInvoke(item);
                };
        }

        /// <summary>
        /// Single selects only the clicked row; Multiple and Extended toggle it.
        /// </summary>
        private void OnCellClick(object sender, MouseButtonEventArgs e)
        {
            var item = ((FrameworkElement)sender).DataContext;
            // Extended falls to the toggle branch here, so a plain click adds the row to the
            // selection, unlike Telerik's Extended mode, where a plain click selects only that row
            // and Ctrl or Shift extend the selection.
            if (SelectionMode == SelectionMode.Single)
            {
                SelectedItems.Clear();
                SelectedItems.Add(item);
            }
            else if (!SelectedItems.Remove(item))
            {
                SelectedItems.Add(item);
            }
        }

        private void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowSelection();
            var handler = SelectionChanged;
            if (handler != null) handler(this, new SelectionChangeEventArgs());
        }

        private void ShowSelection()
        {
            foreach (var cell in _cells)
            {
                cell.Background = SelectedItems.Contains(cell.DataContext) ? SystemColors.HighlightBrush : Brushes.Transparent;
            }
        }
    }
}
