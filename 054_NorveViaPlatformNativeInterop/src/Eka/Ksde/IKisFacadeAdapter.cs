/*
 * Declares native interop contracts for a facade adapter and the interfaces around it.
 * IKisFacadeProvider.GetFacade hands an adapter out through an out parameter, and
 * IKisFacadeConnectionEvents receives one on connect. The adapter reads license, tier, agreement
 * and protection states, and exposes subscription interfaces. A caller keeps the KisLicenseEvents
 * value returned by Subscribe so that it can pass the same value back to Unsubscribe.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde;

[Interface(Id = 0x2886200A)]
public interface IKisFacadeAdapter : IUnknownInterface, IDisposable
{
  KisLicenseInfo GetLicenseInfo();

  ResultCode GetLicenseEventsSubscription(out IKisLicenseEventsSubscription subscriptionIface);
  
  [return: MarshalAs(UnmanagedType.U1)]
  bool GetTierInfo(
    out BbTierLicenseType tier, 
    out FeatureSet featureSet
  );

  ResultCode GetActivationCode(out string activationCode);
 
  ResultCode GetProductNameFull(out string name);

  string GetSubscriptionUrl();
  
  string GetLicenseId();

  [return: MarshalAs(UnmanagedType.U1)]
  bool IsAgreementAccepted(string type);

  [return: MarshalAs(UnmanagedType.U1)]
  bool Navigate(KisNavigationTarget controlId);

  /// <summary>
  /// The InterproductFacade qualifier is needed here because this namespace declares its own
  /// AntitrackingState enum. An unqualified name would resolve to that enum instead, and the same
  /// holds for AntibannerState below.
  /// </summary>
  InterproductFacade.AntitrackingState GetAntiTrackingState();

  IKisAntiTrackingStateEventsSubscription GetAntiTrackingSubscriptionIface();

  InterproductFacade.AntibannerState GetAntiBannerState();

  IKisAntiBannerStateEventsSubscription GetAntiBannerSubscriptionIface();

  [return: MarshalAs(UnmanagedType.U1)]
  bool FireEvent(FacadeEvents @event);
}

[Interface(Id = 0x45AE3099)]
public interface IKisLicenseEvents : IUnknownInterface, IDisposable
{
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnKisLicenseChanged();
}

[Interface(Id = 0x417F3090)]
public interface IKisLicenseEventsSubscription : IUnknownInterface, IDisposable
{
  /// <summary>
  /// The returned value is the handle that Unsubscribe expects, so it must be kept for as long as
  /// the subscription should last.
  /// </summary>
  KisLicenseEvents Subscribe();

  [return: MarshalAs(UnmanagedType.U1)]
  bool Unsubscribe(KisLicenseEvents subscriber);
}

[Interface(Id = 0xD443DCE9)]
public interface IKisUiNavigator : IUnknownInterface, IDisposable
{
  ResultCode Navigate(KisNavigationTarget controlId);
}

[Interface(Id = 0x7E3463EC)]
public interface IKisFacadeConnectionEvents : IUnknownInterface, IDisposable
{
  /// <summary>
  /// The adapter passed here is the same kind of object that IKisFacadeProvider.GetFacade returns.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  bool OnFacadeConnected(IKisFacadeAdapter facade);

  [return: MarshalAs(UnmanagedType.U1)]
  bool OnFacadeDisconnected();
}

[Interface(Id = 0x2B93FDD1)]
public interface IKisFacadeProvider : IUnknownInterface, IDisposable
{
  ResultCode GetFacade(out IKisFacadeAdapter kisFacade);
}
