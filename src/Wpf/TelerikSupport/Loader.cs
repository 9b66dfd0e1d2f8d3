/*
 * Connects the Telerik controls to the application. One call tells the binding layer which
 * property to bind on Telerik inputs. The other merges the Telerik theme and wraps the application
 * container in a busy indicator that serves as its splash screen.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Input;
using solbeBex.Client.Presentation.ApplicationContainer;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport
{
    public static class Loader
    {
        public static void InitializejBinding()
        {
            JBindingBase.ProvideDefaultProperty += (sender, args) =>
            {
                var control = args.Parameter1;
                // The checks are not exclusive: if a control matches several, the last matching
                // line decides, and a control that matches none keeps whatever Parameter2 already
                // held.
                if (control is RadMaskedTextBox) args.Parameter2 = "Value";
                if (control is RadDateTimePicker) args.Parameter2 = "SelectedValue";
                if (control is RadDatePicker) args.Parameter2 = "SelectedDate";
                if (control is RadTimePicker) args.Parameter2 = "SelectedTime";
                if (control is RadComboBox) args.Parameter2 = "SelectedValue";
            };
        }

        public static FrameworkElement InitializeSupport(
            this solbeBex.Client.Presentation.ApplicationContainer.ApplicationContainer applicationContainer)
        {
            //==== Telerik implementation
            var uri = new Uri(@"solbeBex.Client.Presentation.Wpf.Telerik;component/Themes/Generic.xaml", UriKind.RelativeOrAbsolute);
            var resource = new ResourceDictionary() { Source = uri };
            applicationContainer.Resources.MergedDictionaries.Add(resource);


            //===== Busy Indicator setting
            var busyIndicator = new RadBusyIndicator { IsBusy = false, Content = applicationContainer };
            busyIndicator.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = uri });
            applicationContainer.SplashScreen = new jRadSplashScreen(busyIndicator);

            return busyIndicator;
        }
       
    }
}
