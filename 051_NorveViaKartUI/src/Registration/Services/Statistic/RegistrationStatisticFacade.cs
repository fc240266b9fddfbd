/*
 * Sends form-close statistics for the registration forms without blocking the caller. The form and
 * trigger enums are cast to uint for the collector. The outcome is only written to the trace.
 */
using NorveVia.Kart.UI.Common.Enums;
using NorveVia.Kart.UI.Common.INotificationDispatcher;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kart.UI.Registration.Services.Statistic
{
    public sealed class RegistrationStatisticFacade : BaseLogic
    {
        private readonly IRegistrationStatisticsCollector _registrationStatisticsCollector;

        public RegistrationStatisticFacade(IRegistrationStatisticsCollector registrationStatisticsCollector) : base(TraceComponents.RegistrationStatistic)
        {
            _registrationStatisticsCollector = Guard.EnsureArgumentIsNotNull(registrationStatisticsCollector, paramName: nameof(registrationStatisticsCollector));
        }

        public void SendOnFormCloseStatistic(RegistrationFormId form, RegistrationFormTrigger trigger, RegistrationStatistics statistics)
        {
            Tracer.TraceInformation($"Start sending OnFormClose statistic." +
                    $" [Form: {form}, Trigger: {trigger}, ErrMsg: {statistics.ErrorMessage}, ErrCode: {statistics.ErrorCode}]");

            // The method returns as soon as the work is queued through Executers.InTpAsync; the
            // caller never learns whether sending succeeded.
            Executers.InTpAsync(() => _registrationStatisticsCollector.OnFormClosed((uint)form, (uint)trigger, statistics))
            .ContinueWith(t =>
            {
                // A faulted or cancelled task is traced and never rethrown. Reading t.Result is
                // only reached when the task completed normally, and the collector's return value
                // is logged as IsSuccess.
                if (t.IsFaulted || t.IsCanceled)
                {
                    Tracer.TraceInformation($"Sending failed. Error: {t.Exception}");
                    return;
                }

                Tracer.TraceInformation($"Sending finished. IsSuccess: {t.Result}");
            });
        }
    }
}
