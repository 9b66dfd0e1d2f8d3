// Stand-in for Telerik UI for WPF: a busy overlay and a combo box.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// While IsBusy, its content is disabled and BusyContent is shown over it.
    /// </summary>
    public class RadBusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            "IsBusy", typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(false, OnIsBusyChanged));

        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register(
            "BusyContent", typeof(object), typeof(RadBusyIndicator));

        static RadBusyIndicator()
        {
            var root = new FrameworkElementFactory(typeof(Grid));
            root.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            var busy = new FrameworkElementFactory(typeof(ContentPresenter));
            busy.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(BusyContentProperty));
            busy.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            busy.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            // The busy content shows the moment IsBusy turns true, and no progress bar is drawn,
            // unlike Telerik's indicator, which waits for its DisplayAfter delay and shows a
            // progress bar.
            busy.SetBinding(VisibilityProperty, new Binding("IsBusy")
                {
                    RelativeSource = RelativeSource.TemplatedParent,
                    Converter = new BooleanToVisibilityConverter()
                });
            root.AppendChild(busy);
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadBusyIndicator), new FrameworkPropertyMetadata(typeof(RadBusyIndicator)));
            TemplateProperty.OverrideMetadata(typeof(RadBusyIndicator),
                                              new FrameworkPropertyMetadata(new ControlTemplate(typeof(RadBusyIndicator)) { VisualTree = root }));
        }

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public object BusyContent
        {
            get { return GetValue(BusyContentProperty); }
            set { SetValue(BusyContentProperty, value); }
        }

        private static void OnIsBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadBusyIndicator)d).EnableContent();
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            EnableContent();
        }

        private void EnableContent()
        {
            var content = Content as UIElement;
            if (content != null) content.IsEnabled = !IsBusy;
        }
    }

    public class RadComboBox : ComboBox
    {
    }
}
