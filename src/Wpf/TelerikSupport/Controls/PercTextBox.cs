/*
 * Numeric masked text box preset to the percent format mask "p".
 */
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class PercTextBox : CustomTextBox
    {
        public PercTextBox()
            : base()
        {
            MaskType = Telerik.Windows.Controls.MaskType.Numeric;
            Mask = "p";
        }
    }
}
