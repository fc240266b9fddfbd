using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    /// <summary>
    /// A product's name in the user's language, as ILocalizedProductNameProviderEvent hands it over
    /// after ILocalizedProductNameProvider.GetLocalizedProductName. Id from the interop's factory
    /// table (ContructFactory.cs). Inferred layout (no native layout is here): the name text at 0.
    /// </summary>
    [NativeStructInfo(Id = 839684530u)]
    public class LocalizedProductNameInfo : EkaStruct, IUnknownStruct
    {
        internal LocalizedProductNameInfo(IStructHolder holder) : base(holder, 839684530u)
        {
        }

        internal unsafe LocalizedProductNameInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 839684530u)
        {
        }

        public unsafe String ProductName
        {
            get
            {
                String nativeValue = new String(Module1.jar((eka.types.ce*)m_holder.GetValue())); GC.KeepAlive(this); return nativeValue;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as LocalizedProductNameInfo;
            var result = other != null && ProductName == other.ProductName;
            GC.KeepAlive(this); GC.KeepAlive(obj); return result;
        }
    }

    /// <summary>
    /// Handles the events of ILocalizedProductNameProviderEvent, like the other event sinks
    /// (WiFiProtectionStateEvents).
    /// </summary>
    public partial class LocalizedProductNameProviderEvents : ILocalizedProductNameProviderEvent
    {
        private int m_isSubscribed;

        internal LocalizedProductNameProviderEvents()
        {
            m_isSubscribed = 0;
        }

        public virtual T QueryInterface<T>() { throw new NotSupportedException(); }

        public delegate void OnGetLocalizedProductNameResultHandler(LocalizedProductNameInfo info);
        public delegate void OnGetLocalizedProductNameErrorHandler(int error);

        private OnGetLocalizedProductNameResultHandler m_OnGetLocalizedProductNameResultHandler;
        private OnGetLocalizedProductNameErrorHandler m_OnGetLocalizedProductNameErrorHandler;

        public event OnGetLocalizedProductNameResultHandler OnGetLocalizedProductNameResultEvent
        {
            add
            {
                lock (this) { m_OnGetLocalizedProductNameResultHandler = (OnGetLocalizedProductNameResultHandler)Delegate.Combine(m_OnGetLocalizedProductNameResultHandler, value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnGetLocalizedProductNameResultHandler = (OnGetLocalizedProductNameResultHandler)Delegate.Remove(m_OnGetLocalizedProductNameResultHandler, value); }
            }
        }

        public event OnGetLocalizedProductNameErrorHandler OnGetLocalizedProductNameErrorEvent
        {
            add
            {
                lock (this) { m_OnGetLocalizedProductNameErrorHandler = (OnGetLocalizedProductNameErrorHandler)Delegate.Combine(m_OnGetLocalizedProductNameErrorHandler, value); }
                if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                lock (this) { m_OnGetLocalizedProductNameErrorHandler = (OnGetLocalizedProductNameErrorHandler)Delegate.Remove(m_OnGetLocalizedProductNameErrorHandler, value); }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ILocalizedProductNameProviderEvent.OnGetLocalizedProductNameResult(LocalizedProductNameInfo info)
        {
            try { m_OnGetLocalizedProductNameResultHandler?.Invoke(info); }
            catch (Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool ILocalizedProductNameProviderEvent.OnGetLocalizedProductNameError(int error)
        {
            try { m_OnGetLocalizedProductNameErrorHandler?.Invoke(error); }
            catch (Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }
            return true;
        }

        protected virtual void Subscribe()
        {
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    // Stand-in for the native side: the subscription that the interop's factory creates for id
    // 340510047 (Module1.IdToProxyFactory.cs) and 055's LicenseViewModel takes from the container. Attaching it
    // to its source is the native product's (a host that can't be had), so it is only built here,
    // like WiFiProtectionStateEventsSubscription.
    [Interface(Id = 340510047u)]
    public sealed class LocalizedProductNameProviderEventSubscription : LocalizedProductNameProviderEvents
    {
        unsafe internal LocalizedProductNameProviderEventSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
