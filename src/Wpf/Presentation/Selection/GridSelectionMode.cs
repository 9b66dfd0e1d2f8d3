namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// How the rows of a selectable grid are chosen.
    /// </summary>
    public enum GridSelectionMode
    {
        /// <summary>
        /// Rows are only shown; a double click goes to their details.
        /// </summary>
        Show,

        /// <summary>
        /// One row at a time.
        /// </summary>
        Single,

        /// <summary>
        /// Any number of rows.
        /// </summary>
        Multiple
    }
}
