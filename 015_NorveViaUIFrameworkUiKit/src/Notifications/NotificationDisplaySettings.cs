/*
 * Carries init-only options for how a notification is displayed: the constructor defaults to modal
 * mode on the layer named RootLayer, and IsModal counts both Modal and ModalTopmost as modal.
 */
namespace NorveVia.UI.Framework.UiKit.Notifications
{
	public sealed class NotificationDisplaySettings
    {
        public NotificationDisplaySettings()
        {
            DisplayMode = NotificationDisplayMode.Modal;
            LayerName = "RootLayer";
        }

        public NotificationDisplayMode DisplayMode
        {
            get;
            init;
        }

        public string LayerName
        {
            get;
            init;
        }

        public bool IsModal => DisplayMode == NotificationDisplayMode.Modal || DisplayMode == NotificationDisplayMode.ModalTopmost;
    }
}
