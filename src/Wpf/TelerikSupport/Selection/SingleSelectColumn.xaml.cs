using System;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.BaseControl.Selection;
using RadioButton = System.Windows.Controls.RadioButton;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Selection
{
    /// <summary>
    /// Handling the single Selection, a user can make to only select one row a time
    /// </summary>
    public partial class SingleSelectColumn
    {
        #region Singleton

        public SingleSelectColumn()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// triggert if user selects a row by click on row button
        /// </summary>
        public event EventHandler<RowSelectedEventArgs> RowSelected;

        /// <summary>
        /// Fires only on Checked, so clicking a radio button that is already checked raises
        /// nothing. The row is taken from the button's DataContext, which is the row item of the
        /// cell.
        /// </summary>
        private void column_Clicked(object sender, RoutedEventArgs e)
        {
            var radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                InvokeRowSelected(radioButton.DataContext);
            }
        }

        /// <summary>
        /// Public so callers can raise a selection for a row without a click. The row object is
        /// passed on as given, including null.
        /// </summary>
        public void InvokeRowSelected(object row)
        {
           var handler = RowSelected;
            if (handler != null)
            {
                handler(this, new RowSelectedEventArgs(row));
            }
        }

        #endregion
    }
}
