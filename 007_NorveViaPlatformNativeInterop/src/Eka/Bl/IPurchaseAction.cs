/*
 * Describes one purchase link by type, name, customization and provider status, and resolves it to
 * a URL.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 3934344456)]
    public interface IPurchaseAction : IUnknownInterface, System.IDisposable
    {
        PurchaseLinkType GetType();
        string GetName();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsCustomized(out bool isCustomized, out bool isDefault, out string contentId, out string parentContentId);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsProviderLink();
        /// <summary>
        /// Both arguments are optional and default to null; a nullable Guid lets callers omit the
        /// tracking id.
        /// </summary>
        string GetResolvedUrl(Guid? trackingId = null, string actionItem = null);
    }
}
