/*
 * Wraps a native object and its service locator as a managed IKnownInfraProblemsProvider, passing
 * both to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
  /// <inheritdoc/>
  internal class KnownInfraProblemsProviderProxy : BaseProxy, IKnownInfraProblemsProvider
  {
    internal unsafe KnownInfraProblemsProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// HasProblem is an explicit member that throws the NativeObjectCall.Absent() exception on
        /// entry. The ref problem argument stays as the caller set it, and no bool is returned.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKnownInfraProblemsProvider.HasProblem(ref global::NorveVia.Platform.NativeInterop.Eka.VpnClient.VpnKnownProblems @problem) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
