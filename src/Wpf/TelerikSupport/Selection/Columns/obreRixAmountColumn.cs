using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    /// <summary>
    /// Amount column with DataFormatString numeric d
    /// </summary>
    public class obreRixAmountColumn : GridViewDataColumn
    {
        public obreRixAmountColumn()
        {
            // For integer values, "d" shows digits without group separators.
            DataFormatString = "d";
        }
    }
}
