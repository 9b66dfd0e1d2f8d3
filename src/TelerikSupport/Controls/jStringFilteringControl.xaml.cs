/*
 * Provides a text filter editor for a Telerik grid column that waits for typing to pause before it
 * filters. Each text change restarts a one-second timer and a pre-search animation. When the timer
 * fires, this control's text filter replaces its previous one on the column's grid, or is removed
 * if the text is empty. Prepare with a bound column must run before the timer first fires.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;
using System.Windows.Threading;
using System;


namespace solbeBex.Client.Presentation.TelerikSupport.Controls
{
    public partial class jStringFilteringControl : UserControl, IFilteringControl
    {
        #region IsActive property

        public static DependencyProperty IsActiveProperty = DependencyProperty.Register(
            "IsActive", typeof (bool), typeof (jStringFilteringControl), null);


        #endregion

        private TextFilterDescriptor _descriptor;
        private GridViewBoundColumnBase _column;
        /// <summary>
        /// Recreated on every text change, and null before the first one.
        /// </summary>
        private DispatcherTimer timer;

        public jStringFilteringControl()
        {
            InitializeComponent();
        }


        #region IFilteringControl Members

        public void Prepare(GridViewBoundColumnBase column)
        {
            this._column = column;
            txt.Focus();
        }

        public void Prepare(GridViewColumn column)
        {
            return;
        }

        #endregion

        public bool IsActive
        {
            get { return (bool) this.GetValue(IsActiveProperty); }
            set { this.SetValue(IsActiveProperty, value); }
        }

        /// <summary>
        /// Passed to each new text descriptor, so a change takes effect only at the next filtering.
        /// </summary>
        public bool CaseSensitive { get; set; }

        private void text_Changed(object sender, TextChangedEventArgs e)
        {
            // Detaching the old timer's handler keeps a superseded timer from filtering. If three
            // letters are typed quickly, only the last timer survives, so a single filter runs one
            // second after the final letter.
            if (timer != null)
            {
                this.timer.Stop();
                this.timer.Tick -= this.timer_Tick;
                this.timer = null;
            }
            this.timer = new DispatcherTimer();
            this.timer.Interval = TimeSpan.FromSeconds(1);
            this.timer.Tick += this.timer_Tick;
            this.timer.Start();
            this.PreSearchAnimation.Stop();
            this.PreSearchAnimation.Begin();
        }

        public System.Windows.Media.Animation.Storyboard PreSearchAnimation
        {
            get
            {
                return (System.Windows.Media.Animation.Storyboard)this.Resources["PreSearchAnimation"];
            }
        }

        private string Text
        {
            get { return txt.Text; }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.PreSearchAnimation.Stop();
            // Stopping here makes each timer fire only once.
            timer.Stop();

            if (string.IsNullOrEmpty(this.Text))
            { this.RemoveFilter();
                return;
            }

            this.Filter();
        }

        private void Filter()
        {
            // Drops the previous descriptor so that only one filter from this control sits on the
            // grid.
            ClearFilter();
            string path = this._column.DataMemberBinding.Path.Path;

            _descriptor = new TextFilterDescriptor(path, this.Text, CaseSensitive);

            this._column.DataControl.FilterDescriptors.Add(_descriptor);

            IsActive = true;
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
