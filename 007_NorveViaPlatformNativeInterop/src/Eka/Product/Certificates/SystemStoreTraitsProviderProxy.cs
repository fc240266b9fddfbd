using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Certificates
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class SystemStoreTraitsProviderProxy : BaseProxy, ISystemStoreTraitsProvider
  {
    /// <summary>
    /// Passes the native object and service locator straight to BaseProxy.
    /// </summary>
    internal unsafe SystemStoreTraitsProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }

    public bool GetTraitsForSystemStores( ref System.Collections.Generic.IList<SystemStoreTraits> stores ) => throw NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
