using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    /// <summary>
    /// Parent Class for all obreRix Textboxes
    /// </summary>
    public class CustomTextBox : RadMaskedTextBox
    {
    }
}
