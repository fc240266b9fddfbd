/*
 * Declares two native-backed interfaces for product downloads. The factory takes a product id and
 * hands back two objects through out parameters: an event subscription object and a downloader.
 * The subscription object adds or removes IKlProductDownloadEvents subscribers, and each call
 * gives a bool result. Each interface has a proxy class that passes a native object pointer and a
 * service locator to BaseProxy. The proxies implement each interface member explicitly, and each
 * one throws the exception that NativeObjectCall.Absent returns instead of giving a value.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.Platform.NativeInterop.Details.Aliases;
    using NorveVia.Platform.NativeInterop.Details.VTable;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using KlProduct = NorveVia.Platform.NativeInterop.Eka.Bl.KlProduct;
    using NorveVia.UI.Framework.Eka.NativeServices;
    /// <summary>
    /// Represents 'IKlProductDownloadEventsSubscription' Interface.
    /// </summary>
    [Interface(Id = 0xf5568e0U)]
    public interface IKlProductDownloadEventsSubscription : IUnknownInterface, IDisposable
    {
    /// <summary>
    /// The U1 attribute marshals the bool result as a single byte at the native boundary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Subscribe(IKlProductDownloadEvents subscriber);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Unsubscribe(IKlProductDownloadEvents subscriber);
    }
    /// <summary>
    /// Represents 'IKlProductsDownloaderFactory' Interface.
    /// </summary>
    [Interface(Id = 0x2f9c578aU)]
    public interface IKlProductsDownloaderFactory : IUnknownInterface, IDisposable
    {
    /// <summary>
    /// Any implementation that returns normally must assign both out parameters, even when it
    /// returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetKlProductDownloader(KlProduct.Id productType, out IKlProductDownloadEventsSubscription events, out IKlProductDownloader downloader);
    }
#region Wrappers

/// <summary>
/// IKlProductDownloadEventsSubscription wrapper class.
/// </summary>
internal partial class KlProductDownloadEventsSubscriptionProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IKlProductDownloadEventsSubscription
{
    /// <summary>
    /// Hands both native pointers straight to BaseProxy; this class keeps no state of its own.
    /// </summary>
    internal unsafe KlProductDownloadEventsSubscriptionProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Because the implementation is explicit, callers can reach this member only through an
        /// IKlProductDownloadEventsSubscription reference, and the call always throws.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEventsSubscription.Subscribe(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents @subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEventsSubscription.Unsubscribe(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents @subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
/// <summary>
/// IKlProductsDownloaderFactory wrapper class.
/// </summary>
internal partial class KlProductsDownloaderFactoryProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, IKlProductsDownloaderFactory
{
    internal unsafe KlProductsDownloaderFactoryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Since the body throws, neither events nor downloader is ever assigned for the caller.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductsDownloaderFactory.GetKlProductDownloader(KlProduct.Id @productType, out global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEventsSubscription @events, out global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloader @downloader) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
#endregion
}
