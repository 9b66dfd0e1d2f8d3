/*
 * Defines a grid column whose cells show a hyperlink. Clicking it asks the nearest enclosing
 * obreRixRadGrid to raise its go-details event for that row.
 */
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.Controls;
using solbeBex.Client.Presentation.BaseControl.Selection;
using solbeBex.Client.Utility;
using Telerik.Windows.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection.Columns
{
    public partial class GoDetailsColumn : GridViewDataColumn
    {
        public GoDetailsColumn()
        {
            InitializeComponent();
        }

        private void hp_Loaded(object sender, RoutedEventArgs e)
        {
            HyperlinkButton hb = (HyperlinkButton)sender;
            // When the column has a member binding, the same binding is applied to the link's
            // TextBlock.Text property; otherwise the link stays as its template made it.
            if (DataMemberBinding != null)
            {
                hb.SetBinding(TextBlock.TextProperty, DataMemberBinding);
            }
        }

        /// <summary>
        /// The click goes up to the enclosing obreRixRadGrid, which raises the go-details event with
        /// the row's data item.
        /// </summary>
        private void goDetails_Clicked(object sender, System.EventArgs e)
        {
            FrameworkElement hb = (FrameworkElement)sender;
            obreRixRadGrid gv = hb.FindAncestor<obreRixRadGrid>();
            gv.InvokeGoDetailsClick(new RowSelectedEventArgs(hb.DataContext));
        }
    }
}
