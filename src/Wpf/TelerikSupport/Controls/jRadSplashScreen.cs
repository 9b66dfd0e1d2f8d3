/*
 * Adapts a RadBusyIndicator to the splash-screen interface. IsBusy and HeaderContent read and
 * write the indicator's IsBusy and BusyContent directly, so this control keeps no state of its
 * own. Its own background is transparent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using solbeBex.Client.Presentation.Controls;

namespace solbeBex.Client.Presentation.Wpf.TelerikSupport.Controls
{
    public class jRadSplashScreen : ContentControl, ISplashScreen
    {
        private readonly RadBusyIndicator _radBusyIndicator;

        public jRadSplashScreen(RadBusyIndicator radBusyIndicator)
        {
            _radBusyIndicator = radBusyIndicator;
            this.Background = new SolidColorBrush(Colors.Transparent);
        }

        public bool IsBusy
        {
            get { return _radBusyIndicator.IsBusy; }
            set { _radBusyIndicator.IsBusy = value; }
        }

        public object HeaderContent
        {
            get { return _radBusyIndicator.BusyContent; }
            set { _radBusyIndicator.BusyContent = value; }
        }
    }
}
