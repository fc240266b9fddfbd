/*
 * Reads product states named by strings. GetStatesSet fills a list by ref, while IsStateSet tests
 * one name and gives its answer as the one-byte bool return.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates
{
    [Interface ( Id = 0x13BDB951 )]
    public interface IProductStateReader : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetStatesSet ( ref System.Collections.Generic.IList<string> states );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool IsStateSet ( string state );
    }
}
