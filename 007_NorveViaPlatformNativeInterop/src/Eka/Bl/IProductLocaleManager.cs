/*
 * Single-call contract; the boolean result is marshalled as one byte so it matches a native
 * one-byte bool.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1698122251)]
    public interface IProductLocaleManager : IUnknownInterface, System.IDisposable
    {
        // Updates default locale for current product
        [return: MarshalAs(UnmanagedType.U1)]
        bool UpdateLocale(string locale);
    }
}
