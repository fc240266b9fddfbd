using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details;

/// <summary>
/// Holds the native object and its service locator as disposable holders, and releases both when
/// disposed.
/// </summary>
public class BaseProxy : IUnknownInterface, IDisposable
{
    private IStructHolder m_interface;
    private IStructHolder m_serviceLocator;

    private void ReleaseHolders()
    {
        IStructHolder serviceLocator;
        // Each holder is disposed and then set to null, so a second release does nothing.
        IStructHolder iface = m_interface;

        if (iface != null)
        {
            iface.Dispose();
            m_interface = null;
        }

        serviceLocator = m_serviceLocator;
        if (serviceLocator != null)
        {
            serviceLocator.Dispose();
            m_serviceLocator = null;
        }
    }

    /// <summary>
    /// Both holders are made here through qfi, and the service locator is wrapped as a plain
    /// object.
    /// </summary>
    protected internal unsafe BaseProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
    {
        m_interface = Module1.qfi(@object);
        m_serviceLocator = Module1.qfi((NativeLayouts.IObject*)serviceLocator);
    }

    /// <summary>
    /// The same native object and service locator, under the layout names that part of the
    /// generated proxies use.
    /// </summary>
    protected internal unsafe BaseProxy(global::eka.IObject* @object, global::eka.IServiceLocator* serviceLocator)
        : this((NativeLayouts.IObject*)@object, (NativeLayouts.IServiceLocator*)serviceLocator)
    {
    }

    protected internal unsafe NativeLayouts.IObject* Object
    {
        get
        {
            NativeLayouts.IObject* pointer = Module1.GetObjectPointer(m_interface);

            // Keeps this proxy alive until the pointer has been read, so its holders are not
            // released while the native call is still running.
            GC.KeepAlive(this);
            return pointer;
        }
    }

    protected internal unsafe NativeLayouts.IObject* GetObject()
    {
        NativeLayouts.IObject* pointer = Module1.GetObjectPointer(m_interface);

        GC.KeepAlive(this);
        return pointer;
    }

    protected internal static void ThrowIfNotOk(int result)
    {
        // The error policy runs first on every result. Any nonzero code that it lets through is
        // thrown here with its hex value, for example 0x80004005.
        RemotingErrorPolicy.ProcessEkaError(result);
        if (result != 0)
        {
            throw new Exception(string.Format("Eka error: 0x{0:X}.", result));
        }
    }

    protected internal unsafe NativeLayouts.IServiceLocator* ServiceLocatorForCreateLocalObjects
    {
        get
        {
            NativeLayouts.IServiceLocator* pointer = Module1.GetServiceLocatorPointer(m_serviceLocator);

            GC.KeepAlive(this);
            return pointer;
        }
    }

    protected internal unsafe NativeLayouts.IServiceLocator* GetServiceLocatorForCreateLocalObjects()
    {
        NativeLayouts.IServiceLocator* pointer = Module1.GetServiceLocatorPointer(m_serviceLocator);

        GC.KeepAlive(this);
        return pointer;
    }

    /// <summary>
    /// Holders are released only on an explicit dispose. There is no finalizer path to release
    /// them.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseHolders();
        }
    }

    /// <summary>
    /// Builds the proxy of T, by T's interface id, over this object and its service locator.
    /// </summary>
    public virtual unsafe T QueryInterface<T>()
    {
        return (T)global::Module1.qrr(Object, InterfaceAttribute.Get(typeof(T)).Id, ServiceLocatorForCreateLocalObjects);
    }

    /// <summary>
    /// The proxy of T over this object, or null where the factory gives no T (callers that take
    /// an interface from a proxy they got as another type test the result).
    /// </summary>
    public T InternalQueryInterface<T>() where T : class => QueryInterface<T>() as T;

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
