/*
 * Reports failed settings applies to the UI. Failed builds one SettingApplyFailed event and raises
 * it on each open application window in turn. It stops at the first window where a handler marks
 * the event handled. Successed and Cancelled do nothing.
 */
using System.Linq;
using System.Windows;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.Settings.SettingsApplier
{
    public class SettingsApplyFailedEventRaiser : ISettingsApplyHandler
    {
        private readonly ComponentTracer _tracer;

        public SettingsApplyFailedEventRaiser()
        {
            this._tracer = ComponentTracer.Get(this);
        }

        public void Successed()
        {
        }

        public void Cancelled()
        {
        }

        public void Failed(ResultCode errorCode)
        {
            this._tracer.TraceInformation($"Raising event 'Failed settings apply'. Error code = '{errorCode}'");

            SettingApplyFailedEventArgs e = new SettingApplyFailedEventArgs(errorCode);

            // The same args object is reused for every window, so Handled set on one window is
            // seen by the check below. If no window handles the event, a warning is traced after
            // the loop.
            foreach (FrameworkElement element in System.Windows.Application.Current.Windows.OfType<FrameworkElement>())
            {
                element.RaiseEvent(e);
                if (e.Handled)
                {
                    this._tracer.TraceDebug($"Event 'Failed settings apply' handled by '{element.GetType()}'");
                    return;
                }
            }

            this._tracer.TraceWarning("Not found handler for event 'Failed settings apply'.");
        }
    }
}
