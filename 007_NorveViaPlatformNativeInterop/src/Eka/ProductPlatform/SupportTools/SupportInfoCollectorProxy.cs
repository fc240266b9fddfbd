/*
 * Presents a native object as ISupportInfoCollector through BaseProxy. Starting and stopping a
 * session, clearing traces, reading troubleshooter state or startup info and launching the
 * troubleshooter each throw the exception from NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

using NativeLayouts.ProductPlatform.SupportTools;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools {
  internal class SupportInfoCollectorProxy : BaseProxy, ISupportInfoCollector
  {
    /// <summary>
    /// The constructor adds nothing beyond passing both pointers to BaseProxy.
    /// </summary>
    internal unsafe SupportInfoCollectorProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// The throw comes before any use of sessionConfig, so no ResultCode comes back.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollector.StartSession(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.SessionConfig @sessionConfig) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// StopSession and StopSessionAndClearTraces return no bool, so a caller cannot tell from a
        /// result whether a session was stopped.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollector.StopSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollector.StopSessionAndClearTraces() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollector.ClearNetworkTraces() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No TroubleshooterState value is returned, not even the enum's default.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.TroubleshooterState global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollector.GetTroubleshooterState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// initiatorPid is not read: 0 or any process id gets the same exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.StartupInfo global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollector.GetTroubleshooterStartupInfo(uint @initiatorPid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// LaunchTroubleshooter likewise throws rather than returning a ResultCode.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools.ISupportInfoCollector.LaunchTroubleshooter() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
