using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    /// <summary>
    /// standard string textbox
    /// </summary>
    public class obreRixTextBox : CustomTextBox
    {
         #region Singleton

        /// <summary>
        /// Initializes a new instance of the <see cref="obreRixTextBox"/> class.
        /// </summary>
        public obreRixTextBox()
        {
            // No mask, so any text is accepted.
            MaskType = MaskType.None;
        }

        #endregion
    }
}
