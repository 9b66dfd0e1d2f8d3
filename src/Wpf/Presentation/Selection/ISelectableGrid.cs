using System;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// A grid or tree whose rows can be selected.
    /// </summary>
    public interface ISelectableGrid
    {
        /// <summary>
        /// The data items of the selected rows.
        /// </summary>
        object[] GetSelectedRows();

        GridSelectionMode SelectionMode { get; set; }

        /// <summary>
        /// Occurs when the selected rows change.
        /// </summary>
        event EventHandler SelectionChanged;

        /// <summary>
        /// Occurs when a row is chosen.
        /// </summary>
        event EventHandler<RowSelectedEventArgs> RowSelected;
    }
}
