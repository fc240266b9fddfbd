using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

// The member WhoCallsPromoChangedEvents implements. Id: CRC-32 of kis.ui.IWhoCallsPromoChangedEvents (the rule that
// gives the family's known ids).
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    [Interface(Id = 2079530075u)]
    public interface IWhoCallsPromoChangedEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnWhoCallsPromoChanged(string sid, [MarshalAs(UnmanagedType.U1)] bool enabled);
    }
}
