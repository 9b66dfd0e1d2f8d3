namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// The busy screen the application container shows while it works.
    /// </summary>
    public interface ISplashScreen
    {
        bool IsBusy { get; set; }

        /// <summary>
        /// What the busy screen shows.
        /// </summary>
        object HeaderContent { get; set; }
    }
}
