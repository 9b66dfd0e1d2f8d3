using System;
using System.Windows;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// Holds one input beside a small clear button; the owner sets the input to null on NullIt.
    /// </summary>
    public class jNullableBox : DockPanel
    {
        #region Singleton

        public jNullableBox()
        {
            var clearButton = new Button { Content = "x", Margin = new Thickness(2, 0, 0, 0) };
            SetDock(clearButton, Dock.Right);
            clearButton.Click += clear_Clicked;
            Children.Add(clearButton);
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the clear button is clicked.
        /// </summary>
        public event EventHandler NullIt;

        private void clear_Clicked(object sender, RoutedEventArgs e)
        {
            var handler = NullIt;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        #endregion
    }
}
