/*
 * Base for managed proxies over native eka objects. It keeps the object and the service locator in
 * two struct holders, hands out their raw pointers on request, and releases both holders on
 * Dispose. Each pointer getter calls GC.KeepAlive(this) after the read, so the proxy stays
 * reachable until the pointer has been taken.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
  public class BaseProxy : UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
  {
    private Details.IStructHolder m_interface;
    private Details.IStructHolder m_serviceLocator;

    /// <summary>
    /// Each holder is disposed and then nulled, so a second call skips it.
    /// </summary>
    private void DisposeUnsatisfyingStructs()
    {
      if (m_interface != null)
      {
        m_interface.Dispose();
        m_interface = null;
      }

      if (m_serviceLocator != null)
      {
        m_serviceLocator.Dispose();
        m_serviceLocator = null;
      }
    }

    protected internal unsafe BaseProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
    {
      m_interface = ObjectHolder.Create(@object);
      m_serviceLocator = ObjectHolder.Create((eka.IObject*)serviceLocator);
      GC.KeepAlive(this);
    }

    protected internal unsafe eka.IObject* Object
    {
      get
      {
        var result = ObjectHolder.GetObject(m_interface);
        GC.KeepAlive(this);
        return result;
      }
    }

    protected internal unsafe eka.IObject* GetObject()
    {
      var result = ObjectHolder.GetObject(m_interface);
      GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// The code goes to RemotingErrorPolicy first. Any non-zero code that comes back from it
    /// becomes an Exception with hex text; for example, -2147483647 gives "Eka error: 0x80000001.".
    /// </summary>
    protected internal static void ThrowIfNotOk(int result)
    {
      Details.RemotingErrorPolicy.ProcessEkaError(result);
      if (result != 0)
        throw new Exception(string.Format("Eka error: 0x{0:X}.", result));
    }

    protected internal unsafe eka.IServiceLocator* ServiceLocatorForCreateLocalObjects
    {
      get
      {
        var result = ObjectHolder.GetServiceLocator(m_serviceLocator);
        GC.KeepAlive(this);
        return result;
      }
    }

    protected internal unsafe eka.IServiceLocator* GetServiceLocatorForCreateLocalObjects()
    {
      var result = ObjectHolder.GetServiceLocator(m_serviceLocator);
      GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// Only the disposing path releases the holders; a call with false does nothing here.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing == true)
      {
        DisposeUnsatisfyingStructs();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
