/*
 * Provides a date filter editor for a Telerik grid column. Picking a date replaces this control's
 * own filter on the column's grid with one that matches that whole day, and clearing the date
 * removes that filter. Prepare with a bound column must run before any date change, because Filter
 * and ClearFilter reach the grid and the member path through the stored column. IsActive tells
 * whether the filter is applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace solbeBex.Client.Presentation.TelerikSupport.Controls
{
    public partial class jDateFilteringControl : UserControl, IFilteringControl
    {
        #region IsActive property

        /// <summary>
        /// Registered without metadata, so the value stays at the bool default of false until
        /// Filter sets it.
        /// </summary>
        public static DependencyProperty IsActiveProperty = DependencyProperty.Register(
            "IsActive", typeof (bool), typeof (jDateFilteringControl), null);

        #endregion

        /// <summary>
        /// The one descriptor this control owns; ClearFilter removes only this one and leaves other
        /// filters on the grid untouched.
        /// </summary>
        private CompositeFilterDescriptor _descriptor;
        private GridViewBoundColumnBase _column;

        public jDateFilteringControl()
        {
            InitializeComponent();
            nullableBox.NullIt += nullableBox_NullIt;
        }


        #region IFilteringControl Members

        public void Prepare(GridViewBoundColumnBase column)
        {
            _column = column;
            datePicker.Focus();
        }


        public void Prepare(GridViewColumn column)
        {
            return;
        }

        #endregion

        public bool IsActive
        {
            get { return (bool) GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }

        private void date_Changed(object sender, SelectionChangedEventArgs e)
        {
            if (!Date.HasValue)
            {
                this.RemoveFilter();
                return;
            }
            this.Filter();
        }


        private void Filter()
        {
            // Removing the previous descriptor first keeps at most one filter from this control on
            // the grid.
            ClearFilter();
            string path = this._column.DataMemberBinding.Path.Path;

            this._descriptor = new CompositeFilterDescriptor();
            this._descriptor.LogicalOperator = FilterCompositionLogicalOperator.And;
            // For a selected value D, the pair keeps values from D inclusive up to D plus one day
            // exclusive; when D is at midnight, that covers every time of that day.
            this._descriptor.FilterDescriptors.Add(new FilterDescriptor(path, FilterOperator.IsGreaterThanOrEqualTo, this.Date));
            this._descriptor.FilterDescriptors.Add(new FilterDescriptor(path, FilterOperator.IsLessThan, this.Date.Value.AddDays(1)));

            this._column.DataControl.FilterDescriptors.Add(_descriptor);

            IsActive = true;
        }

        private DateTime? Date
        {
            get
            {
                return datePicker.SelectedValue;
            }
        }

        private void nullableBox_NullIt(object sender, EventArgs e)
        {
            datePicker.SelectedValue = null;
        }


        private void RemoveFilter()
        {
            ClearFilter();
            IsActive = false;
        }

        private void ClearFilter()
        {
            if (this._column.DataControl.FilterDescriptors.Contains(_descriptor))
            {
                this._column.DataControl.FilterDescriptors.Remove(_descriptor);
            }
        }
    }
}
