// Stand-in for Telerik UI for WPF: a text box whose Value follows its text.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public enum MaskType
    {
        None,
        Numeric
    }

    /// <summary>
    /// Keeps Value in step with the text: with MaskType None the text itself, with Numeric the
    /// number, shown in the Mask's format.
    /// </summary>
    public class RadMaskedTextBox : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(object), typeof(RadMaskedTextBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private bool _typing;

        public MaskType MaskType { get; set; }
        public string Mask { get; set; }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (RadMaskedTextBox)d;
            if (box._typing) return;
            var number = e.NewValue as System.IFormattable;
            box.Text = box.MaskType == MaskType.Numeric && number != null
                           ? number.ToString(box.Mask, CultureInfo.CurrentCulture)
                           : System.Convert.ToString(e.NewValue, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A numeric text that does not parse leaves Value as it was; "p" text is read as a share of 100.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            var culture = CultureInfo.CurrentCulture;
            decimal number;
            _typing = true;
            if (MaskType == MaskType.None)
            {
                Value = Text;
            }
            else if (decimal.TryParse(Text.Replace(culture.NumberFormat.PercentSymbol, ""), NumberStyles.Any, culture, out number))
            {
                Value = Mask == "p" ? number / 100 : number;
            }
            _typing = false;
        }
    }
}
