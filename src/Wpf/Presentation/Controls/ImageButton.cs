/*
 * Puts an image to the left of the usual content on a standard Button by giving the class a
 * default ContentTemplate instead of a new control template, so the theme's button template still
 * applies. The static constructor builds that template once, and every ImageButton shares it. Its
 * Image element reaches the three dependency properties through FindAncestor bindings, so setting
 * Image, ImageWidth or ImageHeight on an instance updates the shown image.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// A button that shows its Image, ImageWidth by ImageHeight, to the left of its Content.
    /// </summary>
    public class ImageButton : Button
    {
        #region Fields

        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(
            "Image", typeof(ImageSource), typeof(ImageButton));

        /// <summary>
        /// NaN is WPF's Auto for Width and Height, so by default the image takes its source's
        /// natural size, and the same holds for ImageHeight.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register(
            "ImageWidth", typeof(double), typeof(ImageButton), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register(
            "ImageHeight", typeof(double), typeof(ImageButton), new PropertyMetadata(double.NaN));

        #endregion

        #region Singleton

        static ImageButton()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            var image = new FrameworkElementFactory(typeof(System.Windows.Controls.Image));
            // Inside a DataTemplate the DataContext is the button's Content, not the button, so
            // these bindings climb to the nearest ImageButton ancestor instead.
            image.SetBinding(System.Windows.Controls.Image.SourceProperty, ToButton(ImageProperty));
            image.SetBinding(WidthProperty, ToButton(ImageWidthProperty));
            image.SetBinding(HeightProperty, ToButton(ImageHeightProperty));
            panel.AppendChild(image);
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            // An empty Binding takes the whole DataContext, which is the button's Content, so the
            // content shows to the right of the image.
            content.SetBinding(ContentPresenter.ContentProperty, new Binding());
            panel.AppendChild(content);
            // A ContentTemplate set on an instance or in a style outranks this default and drops
            // the image.
            ContentTemplateProperty.OverrideMetadata(typeof(ImageButton),
                                                     new FrameworkPropertyMetadata(new DataTemplate { VisualTree = panel }));
        }

        private static Binding ToButton(DependencyProperty property)
        {
            return new Binding { Path = new PropertyPath(property), RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ImageButton), 1) };
        }

        #endregion

        #region Properties

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        #endregion
    }
}
