using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    /// <summary>
    /// column for percentage values with DataFormatString p
    /// </summary>
    public class obreRixPercColumn : GridViewDataColumn
    {
        public obreRixPercColumn()
        {
            // "p" multiplies by 100 and adds the percent sign, so 0.25 shows as 25.00 % depending
            // on culture.
            DataFormatString = "p";
        }
    }
}
