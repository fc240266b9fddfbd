using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <inheritdoc/>
  internal class SmartProtectionAgreementStateProviderProxy : BaseProxy, ISmartProtectionAgreementStateProvider
  {
    /// <summary>
    /// Wraps a native object and its service locator; all state lives in the base class.
    /// </summary>
    internal unsafe SmartProtectionAgreementStateProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
  }
}
