using System;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// Carries the row that was selected or chosen.
    /// </summary>
    public class RowSelectedEventArgs : EventArgs
    {
        #region Singleton

        /// <summary>
        /// Initializes a new instance of the <see cref="RowSelectedEventArgs"/> class.
        /// </summary>
        /// <param name="rowObject">The row.</param>
        public RowSelectedEventArgs(object rowObject)
        {
            RowObject = rowObject;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The row's data item.
        /// </summary>
        public object RowObject { get; private set; }

        #endregion
    }
}
