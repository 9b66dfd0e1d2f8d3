using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    /// <summary>
    /// Textbox for amounts
    /// </summary>
    public class AmountTextBox : CustomTextBox
    {
        #region Singleton

        /// <summary>
        /// Initializes a new instance of the <see cref="AmountTextBox"/> class.
        /// </summary>
        public AmountTextBox()
        {
            // Numeric mask with "d" mask format for whole-number amounts.
            MaskType = MaskType.Numeric;
            Mask = "d";
        }

        #endregion
    }
}
