/*
 * Wraps a native object as IResolverMetadataProvider. GetResolverMetadata throws the exception
 * that NativeObjectCall.Absent() returns.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.BlMock
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ResolverMetadataProviderProxy : BaseProxy, IResolverMetadataProvider
  {
    /// <summary>
    /// Just passes both pointers to BaseProxy.
    /// </summary>
    internal unsafe ResolverMetadataProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// No ResolverMetadata value, default or otherwise, is returned; the throw is the only
        /// outcome.
        /// </summary>
        ResolverMetadata global::NorveVia.Platform.NativeInterop.Eka.BlMock.IResolverMetadataProvider.GetResolverMetadata() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
