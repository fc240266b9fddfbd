/*
 * Abstract base that turns an ApplicationControlEvent into display properties, all computed once
 * in the constructor. User and Component come from a LocalizedApplicationControlEvent wrapper,
 * which is also kept for subclasses, while severity, time, object name and path come from the raw
 * event.
 */
using System.IO;

using NorveVia.UI.Platform.Reports.Model.ApplicationControl;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
    /// <summary>
    /// Вью-модель для события по контролю приложений
    /// </summary>
    public abstract class AppControlEventViewModel: BaseViewModel
    {
        protected AppControlEventViewModel( ApplicationControlEvent appControlEvent )
        {
            Guard.ArgumentIsNotNull( appControlEvent, nameof( appControlEvent ) );

            var localizedEvent = new LocalizedApplicationControlEvent { SourceEvent = appControlEvent };

            LocalizedApplicationControlEvent = localizedEvent;

            Severity = appControlEvent.Severity;
            // TimeStamp is read as a Windows FILETIME (100-nanosecond ticks since 1601) and
            // converted to a UTC DateTime.
            Timestamp = System.DateTime.FromFileTimeUtc( appControlEvent.TimeStamp );
            UserName = localizedEvent.User;
            Component = localizedEvent.Component;
            // A null or empty ObjectName falls back to the application name, so an event with
            // ObjectName "" and ApplicationName "app.exe" shows "app.exe".
            ObjectName = string.IsNullOrEmpty( appControlEvent.ObjectName ) ? appControlEvent.ApplicationName : appControlEvent.ObjectName;
            // Path.Combine throws on a null part, and it returns ApplicationName alone if that
            // name is already a rooted path.
            AppPath = Path.Combine( appControlEvent.ApplicationDirectory, appControlEvent.ApplicationName );
        }

        public NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationSeverity Severity { get; private set; }
        public System.DateTime Timestamp { get; private set; }
        public string ObjectName { get; private set; }
        public string UserName { get; private set; }
        public string Component { get; private set; }
        public string AppPath { get; }
        protected LocalizedApplicationControlEvent LocalizedApplicationControlEvent { get; }
    }
}
