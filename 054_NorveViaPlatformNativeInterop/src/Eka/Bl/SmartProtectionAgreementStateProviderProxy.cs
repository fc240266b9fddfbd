/*
 * Represents a native object as a managed ISmartProtectionAgreementStateProvider, keeping the
 * pointer and the service locator in BaseProxy through the constructor.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <inheritdoc/>
  internal class SmartProtectionAgreementStateProviderProxy : BaseProxy, ISmartProtectionAgreementStateProvider
  {
    internal unsafe SmartProtectionAgreementStateProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }

    /// <summary>
    /// IsAccepted and ShouldAcceptForForceDisabledSetting are explicit interface members, as is the
    /// SetAccepted write below. Each throws the NativeObjectCall.Absent() exception, so callers
    /// never get a bool back.
    /// </summary>
    bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISmartProtectionAgreementStateProvider.IsAccepted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

    bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISmartProtectionAgreementStateProvider.ShouldAcceptForForceDisabledSetting() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

    bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ISmartProtectionAgreementStateProvider.SetAccepted(bool isAccepted) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
