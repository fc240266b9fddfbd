/*
 * Managed entry point that holds native wrapper objects for a service registry and a service
 * locator, each built in place around the pointer passed in.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Eka
{
  public partial class ServiceRegistry : UI.Framework.Eka.NativeServices.IServiceRegistry
  {
    private Details.SmartServiceRegistry m_serviceRegistry;
    private Details.SmartServiceLocator m_serviceLocator;

    public unsafe ServiceRegistry(void* nativeServiceRegistry, void* nativeServiceLocator)
    {
      eka.ServiceRegistry* newRegistryObj;
      // Memory is allocated raw and then constructed in place. A null allocation stays null, and
      // SmartServiceRegistry then throws ArgumentException.
      newRegistryObj = (eka.ServiceRegistry*)unsafe_new(sizeof(eka.ServiceRegistry));
      if (newRegistryObj != null)
      {
        newRegistryObj = eka.ServiceRegistry.Construct(newRegistryObj, (eka.IServiceRegistry*)nativeServiceRegistry);
      }
      else
      {
        newRegistryObj = null;
      }

      m_serviceRegistry = new Details.SmartServiceRegistry(newRegistryObj);

      eka.ServiceLocator* newLocatorObj;
      newLocatorObj = (eka.ServiceLocator*)unsafe_new(sizeof(eka.ServiceLocator));
      if (newLocatorObj != null)
      {
        newLocatorObj = eka.ServiceLocator.Construct(newLocatorObj, (eka.IServiceLocator*)nativeServiceLocator);
      }
      else
      {
        newLocatorObj = null;
      }

      // The locator wrapper goes through the same steps, and SmartServiceLocator rejects null the
      // same way.
      m_serviceLocator = new Details.SmartServiceLocator(newLocatorObj);

      System.GC.KeepAlive(this);
    }

    private static uint GetServiceKey<T>(System.Type type)
      where T : UI.Framework.Eka.NativeServices.IUnknownInterface
    {
      Details.ServiceAttribute attribute = null;
      // A ServiceAttribute on the given type takes priority. Otherwise the InterfaceAttribute id
      // of T is used, which throws unless T declares exactly one.
      return Details.ServiceAttribute.TryGet(type, ref attribute)
        ? attribute.Id
        : Details.InterfaceAttribute.Get(typeof(T)).Id;
    }
  }
}
