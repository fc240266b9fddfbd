/*
 * Wraps a native object as IRegistrationStatisticsCollector. OnNewInstall, OnUpgrade and
 * OnFormClosed all throw the exception from NativeObjectCall.Absent(), so none of them returns a
 * bool.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
internal class RegistrationStatisticsCollectorProxy : BaseProxy, IRegistrationStatisticsCollector {
    internal unsafe RegistrationStatisticsCollectorProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationStatisticsCollector.OnNewInstall() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationStatisticsCollector.OnUpgrade() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// formId, trigger and statistics are not read, so out-of-range ids or a default statistics
        /// value change nothing: the same exception is thrown.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.IRegistrationStatisticsCollector.OnFormClosed(uint @formId, uint @trigger, global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.RegistrationStatistics @statistics) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
