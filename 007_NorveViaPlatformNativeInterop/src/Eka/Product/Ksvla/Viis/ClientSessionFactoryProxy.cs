/*
 * Wraps a native object as IClientSessionFactory through BaseProxy. Creating a session facade
 * throws the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ClientSessionFactoryProxy : BaseProxy, IClientSessionFactory
  {
    internal unsafe ClientSessionFactoryProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The body never reads the settings, and no IClientSessionFacade, null or otherwise, is
        /// returned; callers receive the throw.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFacade global::NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis.IClientSessionFactory.CreateClientSessionFacade(global::NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis.ClientSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
