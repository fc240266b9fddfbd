/*
 * Presents a native facade as IKsdeFacadeAdapter through BaseProxy. Every member throws the
 * exception from NativeObjectCall.Absent, whether it would have returned a ResultCode, a bool, a
 * provider, or data through out parameters. This covers license and region queries, traffic
 * information, connection control, navigation and event firing. Callers therefore get an
 * exception, never a result code or a false value, and no out argument is ever assigned.
 */
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde {
internal class KsdeFacadeAdapterProxy
: BaseProxy, IKsdeFacadeAdapter {

  unsafe internal KsdeFacadeAdapterProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }
        /// <summary>
        /// licenseInfo is never assigned. C# accepts this because the throw means the method never
        /// returns normally.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.GetLicenseInfo(out global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KsdeLicenseInfo @licenseInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No license subscription interface comes back, so KsdeLicenseEvents cannot be attached
        /// through this call.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.GetLicenseEventsSubscription(out global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeLicenseEventsSubscription @subscriptionIface) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The out list is not set, so a caller's variable stays unassigned as far as the compiler
        /// is concerned after the exception.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.GetRegionsInfo(out global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.RegionInfo> @regionsInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The traffic information is not filled in, because the throw comes first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.GetTrafficInfo(out global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.RemainingTrafficInfo @trafficInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// controlItem is not read, so a null or empty string makes no difference; url stays
        /// unassigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.GetSubscriptionUrl(string @controlItem, out string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This throws rather than returning false, so callers cannot read the exception as
        /// "disabled".
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.IsAntiBannerEnabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.IsAntiTrackingEnabled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This throws before any connection check is made.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.HasConnectionWithInfra() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No refresh is attempted before the exception is thrown.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.RefreshInfraConnectionState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This Navigate returns bool, while KsdeUiNavigatorProxy's Navigate returns ResultCode;
        /// both throw the same way.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.Navigate(global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KsdeNavigationTarget @controlId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The region string is not checked before the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.IsConnectionAllowedByLicense(string @region) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Neither region nor scenario is read, so no connection attempt starts.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.ConnectVpn(string @region, global::NorveVia.Platform.NativeInterop.Eka.Ksde.ActionReason @scenario) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.DisconnectVpn() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// state stays unassigned because the method throws first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.GetVpnState(out global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.VpnConectionState @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No connection-events subscription comes back, so KsdeVpnConnectionEvents cannot be
        /// attached through this call.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.GetVpnConnectionEventsSubscription(out global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeVpnConnectionEventsSubscription @subscriptionIface) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// No IWiFiProtectionStateProvider proxy is created; the throw comes first.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.IWiFiProtectionStateProvider global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.GetWiFiProtectionStateProvider() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The event value is not sent anywhere before the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.FireEvent(global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.FacadeEvents @event) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// payload is not read or released here, so whatever it holds stays as the caller left it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter.FireCompoundEvent(global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.FacadeEvents @event, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @payload) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
