/*
 * Adapts the Telerik tree view to the same ISelectableGrid contract as the grid, mapping show,
 * single and multiple selection onto the tree's option elements. The mode is stored only in
 * IsOptionElementsEnabled and ItemsOptionListType, which the getter reads back. Base selection
 * changes are passed on as a plain SelectionChanged. A double-click raises RowSelected only in
 * Single mode.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.BaseControl.Selection;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    /// <summary>
    /// tree control with selection features
    /// </summary>
    public class obreRixRadTree : RadTreeView, ISelectableGrid
    {
        #region Singleton

        public obreRixRadTree()
        {
            // base. reaches the Telerik event, which the tree's own SelectionChanged below hides.
            base.SelectionChanged += onSelectionChanged;
            ItemDoubleClick += onDoubleClick;
        }

        #endregion

        public object[] GetSelectedRows()
        {
            // Returns a snapshot array of the selection as it is at call time.
            return SelectedItems.ToArray();
        }

        /// <summary>
        /// Gets or sets the selection mode.
        /// </summary>
        /// <value>
        /// The selection mode.
        /// </value>
        public GridSelectionMode SelectionMode
        {
            
            get
            {
                // When option elements are on with any other list type, the getter falls through
                // to Show.
                if (IsOptionElementsEnabled)
                {
                    if (ItemsOptionListType == OptionListType.CheckList)
                    {
                        return GridSelectionMode.Multiple;
                    }
                    if (ItemsOptionListType == OptionListType.OptionList)
                    {
                        return GridSelectionMode.Single;
                    }
                }

                //default
                return GridSelectionMode.Show;
            }

            set
            {
                switch (value)
                {
                    case GridSelectionMode.Show:
                        // Turning option elements off is enough for the getter to report Show
                        // again, whatever list type is left set.
                        IsOptionElementsEnabled = false;
                        break;

                    case GridSelectionMode.Single:
                        // Single uses a radio-style option list with tri-state off. Multiple below
                        // uses a check list with tri-state on.
                        IsTriStateMode = false;
                        IsOptionElementsEnabled = true;
                        ItemsOptionListType = OptionListType.OptionList;
                        break;

                    case GridSelectionMode.Multiple:
                        IsOptionElementsEnabled = true;
                        IsTriStateMode = true;
                        ItemsOptionListType = OptionListType.CheckList;
                        break;
                }
            }
        }

        /// <summary>
        /// Occurs when selection has changed.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Invokes the selection changed
        /// </summary>
        public void InvokeSelectionChanged()
        {
            // The handler is copied to a local so that a concurrent unsubscribe cannot make it
            // null between the check and the call.
            var handler = SelectionChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Occurs when [row selected].
        /// </summary>
        public event EventHandler<RowSelectedEventArgs> RowSelected;

        /// <summary>
        /// Invokes the handler row selected.
        /// </summary>
        /// <param name="e">The <see cref="RowSelectedEventArgs"/> instance containing the event data.</param>
        public void InvokeRowSelected(RowSelectedEventArgs e)
        {
            var handler = RowSelected;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void onSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            InvokeSelectionChanged();
        }

        private void onDoubleClick(object o, RadRoutedEventArgs eventArgs)
        {
            // In Show and Multiple modes a double-click does nothing. In Single mode it reports
            // the clicked item's data context as the chosen row.
            if (SelectionMode == GridSelectionMode.Single)
            {
                // OriginalSource is cast directly, so the source must be a FrameworkElement whose
                // DataContext is the bound item.
                var item = (FrameworkElement) eventArgs.OriginalSource;

                InvokeRowSelected(new RowSelectedEventArgs(item.DataContext));
            }
        }
    }
}
