/*
 * Grid data column that formats its values with the currency format "c".
 */
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    public class obreRixMoneyColumn : GridViewDataColumn
    {
        public obreRixMoneyColumn()
            : base()
        {
            DataFormatString = "c";
        }
    }
}
