/*
 * Declares the delivery flags and their editability flags that single-event rows and severity
 * groups both implement, so one UI can bind to either kind.
 */
using NorveVia.UI.Framework.Mvvm;
namespace NorveVia.Kis.UI.Settings.ViewModel.Interface.Notifications
{
    public abstract class NotificationNode : BaseViewModel
    {
        public abstract bool SendEmail { get; set; }

        public abstract bool ShowBalloon { get; set; }

        public abstract bool IsShowBalloonEditable { get; }

        public abstract bool SaveToWindowsEventLog { get; set; }

        public abstract bool SaveToLocalLog { get; set; }

        public abstract bool IsSaveToLocalLogEditable { get; }
    }
}
