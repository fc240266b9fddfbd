using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ksvla.Viis
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ClientSessionFactoryProxy : BaseProxy, IClientSessionFactory
  {
    /// <summary>
    /// Passes the native object and service locator straight to BaseProxy; this proxy adds no
    /// members.
    /// </summary>
    internal unsafe ClientSessionFactoryProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
  }

  #pragma warning restore 1591, 419
}
