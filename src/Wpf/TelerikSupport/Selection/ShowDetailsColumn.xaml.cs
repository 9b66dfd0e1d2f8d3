/*
 * Defines a grid column that raises its own RowSelected event, passing the clicked element's data
 * context as the row, rather than going through the grid.
 */
using System;
using System.Windows;
using solbeBex.Client.Presentation.Controls;
using solbeBex.Client.Presentation.BaseControl.Selection;
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    partial class ShowDetailsColumn : GridViewColumn
    {
        public ShowDetailsColumn()
        {
            InitializeComponent();
        }

        private void goDetails_Clicked(object sender, System.EventArgs e)
        {
            FrameworkElement hb = (FrameworkElement)sender;
            InvokeRowSelected(hb.DataContext);
        }


        public event EventHandler<RowSelectedEventArgs> RowSelected;
        public void InvokeRowSelected(object row)
        {
            // Copying the handler first means that an unsubscribe between the check and the call
            // cannot lead to a null invocation.
            var handler = RowSelected;

            if (handler != null) handler(this, new RowSelectedEventArgs(row));
        }

    }
}
