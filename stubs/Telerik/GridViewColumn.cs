// Stand-in for Telerik UI for WPF: the grid's columns.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A column of RadGridView; it builds one cell element per row.
    /// </summary>
    public class GridViewColumn : DependencyObject
    {
        private bool _isVisible = true;

        public GridViewColumn()
        {
            DisplayIndex = -1;
        }

        /// <summary>
        /// Hidden columns get no cells; a change redraws the grid.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                if (DataControl != null) DataControl.Refresh();
            }
        }

        public bool IsResizable { get; set; }
        public bool IsReorderable { get; set; }
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// The column's place in the grid; columns left at -1 follow in the order they were added.
        /// </summary>
        public int DisplayIndex { get; set; }

        public DataTemplate CellTemplate { get; set; }

        /// <summary>
        /// The grid the column was added to.
        /// </summary>
        public RadGridView DataControl { get; internal set; }

        /// <summary>
        /// Loads CellTemplate with the row as DataContext.
        /// </summary>
        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            if (CellTemplate == null) return null;
            var element = (FrameworkElement)CellTemplate.LoadContent();
            element.DataContext = dataItem;
            return element;
        }
    }

    public class GridViewBoundColumnBase : GridViewColumn
    {
        public Binding DataMemberBinding { get; set; }
        public string DataFormatString { get; set; }
        public IFilteringControl FilteringControl { get; set; }
    }

    /// <summary>
    /// Without a CellTemplate its cell shows the bound value formatted with DataFormatString.
    /// </summary>
    public class GridViewDataColumn : GridViewBoundColumnBase
    {
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            if (CellTemplate != null || DataMemberBinding == null) return base.CreateCellElement(cell, dataItem);
            var text = new TextBlock();
            text.SetBinding(TextBlock.TextProperty, new Binding
                {
                    Path = DataMemberBinding.Path,
                    StringFormat = DataFormatString == null ? null : "{0:" + DataFormatString + "}",
                    ConverterCulture = CultureInfo.CurrentCulture
                });
            return text;
        }
    }

    /// <summary>
    /// Its cell is a check box that adds or removes the row in the grid's SelectedItems.
    /// </summary>
    public class GridViewSelectColumn : GridViewColumn
    {
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var box = new CheckBox { IsChecked = DataControl.SelectedItems.Contains(dataItem) };
            box.Checked += (sender, e) =>
                {
                    if (!DataControl.SelectedItems.Contains(dataItem)) DataControl.SelectedItems.Add(dataItem);
                };
            box.Unchecked += (sender, e) => DataControl.SelectedItems.Remove(dataItem);
            return box;
        }
    }
}
