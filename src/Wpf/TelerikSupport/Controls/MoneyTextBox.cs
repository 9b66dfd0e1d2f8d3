/*
 * Numeric masked text box preset to the currency format mask "c".
 */
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class MoneyTextBox : CustomTextBox
    {
        public MoneyTextBox() : base()
        {
            MaskType = Telerik.Windows.Controls.MaskType.Numeric;
            Mask = "c";
        }
    }
}
