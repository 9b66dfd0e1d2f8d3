using System;
using System.Windows;
using System.Windows.Media;
using solbeBex.Client.Presentation.BaseControl.Selection;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    /// <summary>
    /// a simple image button for column which can trigger when clicked
    /// </summary>
    public class ImageButtonColumn : GridViewDataColumn
    {
         #region Singleton

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageButtonColumn"/> class.
        /// </summary>
        public ImageButtonColumn()
        {
            IsReadOnly = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// tooltip
        /// </summary>
        public object ButtonTooltip { get; set; }

        /// <summary>
        /// the content to the right of the icon
        /// </summary>
        public object ButtonContent { get; set; }

        /// <summary>
        /// the icon of the image
        /// </summary>
        public ImageSource ButtonImage { get; set; }

        #endregion

        #region Column Handling

        /// <summary>
        /// A new button is built per cell; its DataContext is the row, which the click handler
        /// reports. The icon is fixed at 14 by 14.
        /// </summary>
        public override FrameworkElement CreateCellElement(Telerik.Windows.Controls.GridView.GridViewCell cell, object dataItem)
        {
            var button = new solbeBex.Client.Presentation.Controls.ImageButton {Margin = new Thickness(2),
                                                    VerticalAlignment=VerticalAlignment.Center,
                                                    Image = ButtonImage,
                                                    Content = ButtonContent,
                                                    ImageWidth = 14,
                                                    ImageHeight = 14,
                                                    DataContext = dataItem};

            // Tooltip and content are read when the cell is created, so later changes to these
            // properties reach only newly created cells.
            System.Windows.Controls.ToolTipService.SetToolTip(button, ButtonTooltip);
            button.Click += button_Clicked;
            
            return button;
        }

        /// <summary>
        /// Handles the Clicked event of the button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void button_Clicked(object sender, RoutedEventArgs e)
        {
           // The cast assumes the sender is the FrameworkElement button built in
           // CreateCellElement.
           FrameworkElement imageButton = (FrameworkElement)sender;
            InvokeClick(imageButton.DataContext);
        }

        /// <summary>
        /// Occurs when [click].
        /// </summary>
        public event EventHandler<RowSelectedEventArgs> Click;

        /// <summary>
        /// Invokes the click.
        /// </summary>
        /// <param name="data">The data.</param>
        public void InvokeClick(object data)
        {
            EventHandler<RowSelectedEventArgs> handler = Click;
            if (handler!=null)
            {
                handler(this, new RowSelectedEventArgs(data));
            }
        }

        #endregion
    }
}
