using System.Windows.Controls;
using solbeBex.Client.Presentation.Controls;

namespace solbeBex.Client.Presentation.ApplicationContainer
{
    /// <summary>
    /// The root content element of the application.
    /// </summary>
    public class ApplicationContainer : ContentControl
    {
        /// <summary>
        /// The busy screen around the container.
        /// </summary>
        public ISplashScreen SplashScreen { get; set; }
    }
}
