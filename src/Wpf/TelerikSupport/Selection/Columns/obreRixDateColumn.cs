using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    /// <summary>
    /// Date column with short date string format
    /// </summary>
    public class obreRixDateColumn : GridViewDataColumn
    {
        public obreRixDateColumn()
        {
            // "d" is the short date pattern of the current culture.
            DataFormatString = "d";
        }
    }
}
