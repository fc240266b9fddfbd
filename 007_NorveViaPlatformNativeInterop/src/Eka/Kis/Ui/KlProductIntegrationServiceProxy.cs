/*
 * Presents a native object as IKlProductIntegrationService through BaseProxy. Its members are
 * typed to return an installation state, a downloader, an installer and an event object. Every one
 * of them throws the exception from NativeObjectCall.Absent() instead.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Provides methods for managing Kis product second installation: get products info for installation, start products installation, get installation state and packages statistics.
    /// </summary>
    internal class KlProductIntegrationServiceProxy : BaseProxy,  IKlProductIntegrationService
    {
        /// <summary>
        /// Internal and unsafe, so only this assembly's unsafe code can create the proxy. Both
        /// pointers go to BaseProxy.
        /// </summary>
        unsafe internal KlProductIntegrationServiceProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallationState global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService.GetInstallationState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService.GetDownloader() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService.GetInstaller() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Typed to return a KlProductInstallationStateEvents object, the class that turns native
        /// download and state callbacks into .NET events. This body throws, so no such object is
        /// handed out.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.KlProductInstallationStateEvents global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// promoScenario is not read before the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductIntegrationService.EnqueueSilentInstall(ProductPromoScenario @promoScenario) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
