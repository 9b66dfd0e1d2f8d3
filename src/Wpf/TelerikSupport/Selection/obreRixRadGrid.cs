/*
 * Extends the Telerik grid so a view can choose show, single or multiple selection through one
 * property and receive row events through the ISelectableGrid events. The selection mode is kept
 * only as the visibility of two hidden helper columns, which the getter reads back. A row choice
 * can come from the single-select column, the details column or a cell double-click, and each is
 * raised again with the grid as sender. Base selection changes are passed on as a plain
 * SelectionChanged.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.BaseControl.Selection;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    /// <summary>
    /// Represents the RadGridview with the added Single or Multiselection
    /// it manages the IsEnableColumnVirtualization which has influences these control
    /// </summary>
    public class obreRixRadGrid : RadGridView, ISelectableGrid
    {
        #region Fields

        /// <summary>
        /// This column is added to Columns only when Multiple mode is set, not in the constructor,
        /// so a grid that never uses it has no checkbox column.
        /// </summary>
        private readonly GridViewSelectColumn _multiSelectColumn;
        private readonly SingleSelectColumn _singleSelectColumn;
        private readonly ShowDetailsColumn _showDetailsColumn;

        #endregion

        #region Singleton

        public obreRixRadGrid()
        {
            // The grid's own SelectionChanged event below hides the Telerik one, so base. is
            // needed to subscribe to the RadGridView event.
            base.SelectionChanged += OnSelectionChanged;

            // All three helper columns start hidden. DisplayIndex 0 puts the multi-select column
            // first once it is added.
            _multiSelectColumn = new GridViewSelectColumn { IsVisible = false, IsResizable = false, IsReorderable = false, IsReadOnly=true, DisplayIndex = 0 };
            _singleSelectColumn = new SingleSelectColumn { IsVisible = false, IsResizable = false, IsReorderable = false, IsReadOnly = true };
            _singleSelectColumn.RowSelected += RowSelectBySingleSelectColumn;
            _showDetailsColumn = new ShowDetailsColumn { IsVisible = false, IsResizable = false, IsReorderable = false, IsReadOnly = true };
            _showDetailsColumn.RowSelected += ShowDetailsColumnOnRowSelected;

            // Only the single-select and details columns are added here. The double-click handler
            // below is registered with true, so it also runs for cell clicks already marked as
            // handled.
            Columns.Add(_singleSelectColumn);
            Columns.Add(_showDetailsColumn);
            
            //double click event 
            AddHandler(GridViewCellBase.CellDoubleClickEvent, new EventHandler<RadRoutedEventArgs>(OnCellDoubleClick), true);
            
            GoDetailsOrSelectOnDoubleClick = true;
        }

        public bool GoDetailsOrSelectOnDoubleClick { get; set; }

        /// <summary>
        /// Gets a value indicating whether is validation binding allowed.
        /// The MVVM validation framework does not support virtual scrolling
        /// </summary>
        /// <value>
        ///   <c>true</c> if is validation binding allowed; otherwise, <c>false</c>.
        /// </value>
        public bool IsjValidationBindingAllowed
        {
            // Returns true only when all four features are off; for example, row virtualization
            // alone being on gives false.
            get
            {
                return  !(EnableColumnVirtualization ||
                         EnableRowVirtualization ||
                         IsFilteringAllowed ||
                         ShowGroupPanel);
            }
            set
            {
                // Setting true turns off all four features. Setting false changes nothing and
                // leaves each feature as it was.
                if (value)
                {
                    EnableColumnVirtualization = false;
                    EnableRowVirtualization = false;
                    IsFilteringAllowed = false;
                    ShowGroupPanel = false;
                }
            }
        }

        private void OnCellDoubleClick(object sender, RadRoutedEventArgs e)
        {
            if (GoDetailsOrSelectOnDoubleClick)
            {
                var cell = e.OriginalSource as GridViewCellBase;

                // Clicks whose source is not a cell, or whose cell has no data item, are ignored.
                if (cell != null && cell.DataContext != null)
                {
                    // In Show mode, with neither helper column visible, a double-click opens
                    // details. In Single or Multiple mode it reports the row as selected.
                    if (SelectionMode == GridSelectionMode.Show)
                    {
                        InvokeGoDetailsClick(new RowSelectedEventArgs(cell.DataContext));
                    }
                    else
                    {
                        InvokeRowSelected(new RowSelectedEventArgs(cell.DataContext));
                    }
                }
            }
        }

        private void ShowDetailsColumnOnRowSelected(object sender, RowSelectedEventArgs rowSelectedEventArgs)
        {
            // Passes the row on through the grid's GoDetailsClick, so subscribers get the grid
            // rather than the column as sender.
            InvokeGoDetailsClick(new RowSelectedEventArgs(rowSelectedEventArgs.RowObject));
        }

        #endregion

        #region goDetails

        public event EventHandler<RowSelectedEventArgs> GoDetailsClick;

        public void InvokeGoDetailsClick( RowSelectedEventArgs e)
        {
            // Copying the delegate to a local keeps an unsubscribe on another thread from making
            // it null between the check and the call.
            EventHandler<RowSelectedEventArgs> handler = GoDetailsClick;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Shows or hides the details column directly, apart from SelectionMode.
        /// </summary>
        public bool IsGoDetailsVisible
        {
            get { return _showDetailsColumn.IsVisible; }
            set { _showDetailsColumn.IsVisible = value; }
        }

        #endregion

        #region Selection

        private void RowSelectBySingleSelectColumn(object sender, RowSelectedEventArgs e)
        {
            InvokeRowSelected(e);
        }


        private void OnSelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs selectionChangeEventArgs)
        {
            InvokeSelectionChanged();
        }

        public object[] GetSelectedRows()
        {
            // Returns a snapshot copy, so later selection changes don't alter the array.
            return SelectedItems.ToArray();
        }

        /// <summary>
        /// Gets or sets the SelectionMode.
        /// </summary>
        /// <value>The SelectionMode.</value>
        public GridSelectionMode SelectionMode
        {
            get
            {
                // Single is checked first, so if both helper columns are visible the getter
                // reports Single.
                if (_singleSelectColumn.IsVisible)
                {
                    return GridSelectionMode.Single;
                }
                
                if (_multiSelectColumn.IsVisible)
                {
                    return GridSelectionMode.Multiple;
                }
                
                //default
                return GridSelectionMode.Show;
            }

            set
            {
                // Only Single and Multiple have cases. Each makes its helper column visible and
                // sets the matching base mode; Extended lets the user pick several rows.
                switch (value)
                {
                    case GridSelectionMode.Single:
                        _singleSelectColumn.IsVisible = true;
                        base.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                        break;

                    case GridSelectionMode.Multiple:
                        _multiSelectColumn.IsVisible = true;
                        Columns.Add(_multiSelectColumn);
                        base.SelectionMode = System.Windows.Controls.SelectionMode.Extended;
                        break;
                }
            }
        }

       


        /// <summary>
        /// Carries no change details, so subscribers call GetSelectedRows to read the current
        /// selection.
        /// </summary>
        public event EventHandler SelectionChanged;

        public void InvokeSelectionChanged()
        {
           var handler = SelectionChanged;
            if (handler!=null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler<RowSelectedEventArgs> RowSelected;

        /// <summary>
        /// Raised by the single-select column and by cell double-clicks outside Show mode.
        /// </summary>
        public void InvokeRowSelected(RowSelectedEventArgs e)
        {
            var handler = RowSelected;
            if (handler!=null)
            {
                handler(this, e);
            }
        }

        #endregion
    }
}
