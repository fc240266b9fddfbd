/*
 * Callback receiving updated content. Each call passes a content type id together with the new
 * array of content items.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=2708316912)]
    public interface IContentUpdateNotification : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnContentUpdated(uint contentTypeId, IContentArray contentArray);
    }
}
