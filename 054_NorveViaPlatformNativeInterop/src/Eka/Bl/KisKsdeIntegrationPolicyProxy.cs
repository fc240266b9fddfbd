/*
 * Presents a native object and its service locator as a managed IKisKsdeIntegrationPolicy, which
 * BaseProxy holds once the constructor passes them on.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  /// <inheritdoc/>
  internal class KisKsdeIntegrationPolicyProxy : BaseProxy, IKisKsdeIntegrationPolicy
  {
    internal unsafe KisKsdeIntegrationPolicyProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }

    /// <summary>
    /// The three permission checks are explicit interface members, and each throws the exception
    /// from NativeObjectCall.Absent() instead of returning a bool.
    /// </summary>
    bool IKisKsdeIntegrationPolicy.CheckUcpCredentialsSharingPermission() => throw NativeObjectCall.Absent();

    bool IKisKsdeIntegrationPolicy.CheckAdvertisePermission() => throw NativeObjectCall.Absent();

    bool IKisKsdeIntegrationPolicy.CheckSharedAdaptiveScenariosPermission() => throw NativeObjectCall.Absent();
  }
}
