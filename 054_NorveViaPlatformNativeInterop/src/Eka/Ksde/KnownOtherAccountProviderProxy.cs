/*
 * Exposes a native object and its service locator as a managed IKnownOtherAccountProvider, handing
 * both to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
  /// <inheritdoc/>
  internal class KnownOtherAccountProviderProxy : BaseProxy, IKnownOtherAccountProvider
  {
    internal unsafe KnownOtherAccountProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// RequestOtherAccountByCodeActivation is explicit and throws the NativeObjectCall.Absent()
        /// exception without reading activationCode.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKnownOtherAccountProvider.RequestOtherAccountByCodeActivation(string @activationCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
