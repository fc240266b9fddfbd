/*
 * Supplies a TService by overriding Resolve. It first takes an IRemoteServiceLocator from the
 * container handed to the base class, then asks that locator for the requested interface.
 */
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core
{
  public sealed class DeferredEkaService<TService> : DeferredServiceBase<TService>
		where TService : IUnknownInterface
  {
    //---------------------------------------------------------------------

    //
    // pub:
    //
    public DeferredEkaService( IUnityContainer container )
      : base( container ) { }

    //---------------------------------------------------------------------

    //
    // prt:
    //
    protected override TService Resolve() {
      // The locator is looked up from the container on every call to Resolve rather than kept in a
      // field.
      var serviceLocator = Container.Resolve<IRemoteServiceLocator>();
      return serviceLocator.GetInterface<TService>();
    }

    //---------------------------------------------------------------------
  }
}
