/*
 * Proxy over a native service locator. One pointer resolves interfaces and the other is kept for
 * creating local objects. Native interface pointers come back wrapped as managed proxies.
 */
using System;
using eka.types;

namespace NorveVia.Platform.NativeInterop.Eka
{
  public partial class ServiceLocator : Details.BaseProxy, UI.Framework.Eka.NativeServices.IServiceLocator
  {
    public unsafe ServiceLocator(void* nativeServiceLocatorForResolve, void* nativeServiceLocatorForCreateLocalObjects)
      : base(
        (eka.IObject*)nativeServiceLocatorForResolve,
        (eka.IServiceLocator*)nativeServiceLocatorForCreateLocalObjects)
    {
    }

    internal unsafe ServiceLocator(eka.IObject* @object, eka.IServiceLocator* serviceLocatorForCreateLocalObjects)
      : base(@object, serviceLocatorForCreateLocalObjects)
    {
    }

    public virtual T GetInterface<T>()
      where T : UI.Framework.Eka.NativeServices.IUnknownInterface
    {
      // The parameterless forms pass 0u as the second argument.
      return GetInterface<T>(0u);
    }

    public virtual bool IsAvailable<T>()
      where T : UI.Framework.Eka.NativeServices.IUnknownInterface
    {
      return IsAvailable<T>(0u);
    }

    protected unsafe void* GetObject()
    {
      // Hides the base GetObject and returns the same pointer as the Object property.
      return Object;
    }

    protected virtual unsafe UI.Framework.Eka.NativeServices.IUnknownInterface ConvertToIUnknownInterface(
      void* from, uint id, void* serviceLocator)
    {
      // A null native pointer gives null; otherwise InterfaceProxyFactory builds a proxy from the
      // pointer, the id and the locator.
      UI.Framework.Eka.NativeServices.IUnknownInterface result =
        from != null ? Details.InterfaceProxyFactory.Create((eka.IObject*)from, id, (eka.IServiceLocator*)serviceLocator) : null;

      GC.KeepAlive(this);

      return result;
    }
  }
}
