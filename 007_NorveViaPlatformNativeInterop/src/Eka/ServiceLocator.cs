/*
 * Proxy over a native service locator built on BaseProxy. The first pointer is the locator used
 * for resolving; the second is passed on when local objects are created. The keyless overloads
 * forward to the key-taking ones with key 0. ConvertToIUnknownInterface turns a native object
 * pointer and an interface id into a managed proxy through Module1.qrr.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka;

public partial class ServiceLocator : BaseProxy, IServiceLocator
{
    /// <summary>
    /// The public constructor takes untyped pointers and casts them to the layout types that the
    /// internal constructor takes directly.
    /// </summary>
    public unsafe ServiceLocator(void* nativeServiceLocatorForResolve, void* nativeServiceLocatorForCreateLocalObjects)
        : base((NativeLayouts.IObject*)nativeServiceLocatorForResolve, (NativeLayouts.IServiceLocator*)nativeServiceLocatorForCreateLocalObjects)
    {
    }

    internal unsafe ServiceLocator(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocatorForCreateLocalObjects)
        : base(@object, serviceLocatorForCreateLocalObjects)
    {
    }

    /// <summary>
    /// Id 0 asks for the default instance of T (as 054's half of this class has it).
    /// </summary>
    public virtual T GetInterface<T>()
        where T : IUnknownInterface
    {
        return GetInterface<T>(0u);
    }

    public virtual bool IsAvailable<T>()
        where T : IUnknownInterface
    {
        return IsAvailable<T>(0u);
    }

    public virtual object GetInterface(Type serviceInterface)
    {
        return GetInterface(serviceInterface, 0u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsAvailable(Type serviceInterface)
    {
        return IsAvailable(serviceInterface, 0u);
    }

    /// <summary>
    /// Hides BaseProxy.GetObject with an untyped return. The pointer comes from the Object
    /// property, which calls GC.KeepAlive on this proxy after reading it.
    /// </summary>
    protected unsafe void* GetObject()
    {
        return Object;
    }

    protected virtual unsafe IUnknownInterface ConvertToIUnknownInterface(void* from, uint id, void* serviceLocator)
    {
        IUnknownInterface result;
        // A null pointer maps to a null result without calling Module1.qrr. GC.KeepAlive holds
        // this proxy, and with it its holders, until the conversion has returned.
        if (from != null)
        {
            result = Module1.qrr((NativeLayouts.IObject*)from, id, (NativeLayouts.IServiceLocator*)serviceLocator);
        }
        else
        {
            result = null;
        }

        GC.KeepAlive(this);
        return result;
    }
        /// <summary>
        /// Each key-taking member throws the exception NativeObjectCall.Absent() returns. The
        /// keyless overloads above therefore end in that throw as well, unless a subclass overrides
        /// these virtuals.
        /// </summary>
        public virtual T GetInterface<T>(uint @serviceKey) where T : IUnknownInterface => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        public virtual bool IsAvailable<T>(uint @serviceKey) where T : IUnknownInterface => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        public virtual object GetInterface(global::System.Type @serviceInterface, uint @serviceKey) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        public virtual bool IsAvailable(global::System.Type @serviceInterface, uint @serviceKey) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
