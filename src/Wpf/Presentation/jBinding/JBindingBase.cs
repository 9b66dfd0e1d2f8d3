using System;

namespace solbeBex.Client.Presentation.jBinding
{
    /// <summary>
    /// Asks the registered control libraries which property of a control jBinding binds by default.
    /// </summary>
    public abstract class JBindingBase
    {
        #region Events

        /// <summary>
        /// Handlers set Parameter2 to the name of the default property of the control in Parameter1.
        /// </summary>
        public static event EventHandler<ProvideDefaultPropertyEventArgs> ProvideDefaultProperty;

        /// <summary>
        /// Gets the name of the default bound property of the control, or null when no handler knows it.
        /// </summary>
        public static string GetDefaultProperty(object control)
        {
            var args = new ProvideDefaultPropertyEventArgs(control);
            var handler = ProvideDefaultProperty;
            if (handler != null) handler(null, args);
            return args.Parameter2;
        }

        #endregion
    }

    /// <summary>
    /// The control in Parameter1; the name of its default property in Parameter2.
    /// </summary>
    public class ProvideDefaultPropertyEventArgs : EventArgs
    {
        public ProvideDefaultPropertyEventArgs(object control)
        {
            Parameter1 = control;
        }

        public object Parameter1 { get; private set; }

        public string Parameter2 { get; set; }
    }
}
