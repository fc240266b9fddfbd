/*
 * Exposes one content item. Its id, ser id and attribute getters fill caller-owned ref parameters
 * and report success as a one-byte bool. GetContent returns an EkaStruct, and
 * GetContentCacheFolder returns a string path.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0x9FD0A51C )]
    public interface IContent : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetId ( ref Guid contentId );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetSerId ( ref uint serid );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetAttributes ( ref uint attributes );
        EkaStruct GetContent();
        string GetContentCacheFolder();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool IsDefault();
    }
}
