/*
 * Presents a per-user weak-settings facade as IWeakSettingsPerUserFacade through BaseProxy. Every
 * member throws the exception built by NativeObjectCall.Absent, including listing the settings and
 * fixing, rolling back or ignoring one by rule id, so no ResultCode or list ever comes back.
 */
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Platform.NativeInterop.Eka.PropertySet;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings {
internal class WeakSettingsPerUserFacadeProxy
: BaseProxy, IWeakSettingsPerUserFacade {

  unsafe internal WeakSettingsPerUserFacadeProxy ( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator )
  : base(@object, serviceLocator) {
  }

  // The native facade is the product's: without it every call fails.
  global::System.Collections.Generic.IList<WeakSettingInfo> IWeakSettingsPerUserFacade.GetWeakSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  /// <summary>
  /// The ruleId is not read or checked before the throw, so any value, including 0, ends the same
  /// way.
  /// </summary>
  ResultCode IWeakSettingsPerUserFacade.FixWeakSetting(uint ruleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  ResultCode IWeakSettingsPerUserFacade.RollbackWeakSetting(uint ruleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  ResultCode IWeakSettingsPerUserFacade.IgnoreWeakSetting(uint ruleId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  /// <summary>
  /// No ResultCode is produced, so callers that check the code never get to do so.
  /// </summary>
  ResultCode IWeakSettingsPerUserFacade.FixAllWeakSettings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  /// <summary>
  /// This call throws at once on the calling thread; no work is started in the background first.
  /// </summary>
  ResultCode IWeakSettingsPerUserFacade.RunWeakSettingsScanAsync() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  /// <summary>
  /// isAdmin keeps whatever the caller stored in it, because the throw comes before any write.
  /// </summary>
  ResultCode IWeakSettingsPerUserFacade.IsAdministrativeAccount(ref bool isAdmin) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
