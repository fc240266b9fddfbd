using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel
{
    /// <summary>
    /// Base of the notification center rows. Derived view models set the severity in their own
    /// constructors.
    /// </summary>
    public abstract class NotificationViewModel : BaseViewModel
    {
        public NotificationSeverity Severity { get; protected set; }
    }
}
