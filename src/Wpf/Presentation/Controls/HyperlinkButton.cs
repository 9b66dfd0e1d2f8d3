using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// A button that looks like a link and shows the text set in TextBlock.TextProperty on it.
    /// </summary>
    public class HyperlinkButton : Button
    {
        #region Fields

        /// <summary>
        /// TextBlock.TextProperty, shared so that a binding to it reaches the link.
        /// </summary>
        public static readonly DependencyProperty TextProperty = TextBlock.TextProperty.AddOwner(
            typeof(HyperlinkButton), new FrameworkPropertyMetadata(string.Empty, OnTextChanged));

        private readonly TextBlock _text = new TextBlock { TextDecorations = TextDecorations.Underline };

        #endregion

        #region Singleton

        static HyperlinkButton()
        {
            // Its own style key keeps the button theme's template from replacing the link's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HyperlinkButton), new FrameworkPropertyMetadata(typeof(HyperlinkButton)));
            TemplateProperty.OverrideMetadata(typeof(HyperlinkButton), new FrameworkPropertyMetadata(
                new ControlTemplate(typeof(HyperlinkButton)) { VisualTree = new FrameworkElementFactory(typeof(ContentPresenter)) }));
        }

        public HyperlinkButton()
        {
            Foreground = Brushes.Blue;
            Cursor = Cursors.Hand;
            Content = _text;
            ShowText();
        }

        #endregion

        #region Text

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HyperlinkButton)d).ShowText();
        }

        /// <summary>
        /// Without text the link shows "...", so it stays visible and clickable.
        /// </summary>
        private void ShowText()
        {
            _text.Text = string.IsNullOrEmpty(Text) ? "..." : Text;
        }

        #endregion
    }
}
