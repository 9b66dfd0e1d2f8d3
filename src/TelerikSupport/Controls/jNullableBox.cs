/*
 * Exposes the shared nullable box under this namespace and adds no behavior.
 */
namespace solbeBex.Client.Presentation.TelerikSupport.Controls
{
    public class jNullableBox : Presentation.Controls.jNullableBox
    {
        public jNullableBox()
        {
            
        }
    }
}
