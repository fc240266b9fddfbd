using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

// The WhoCalls promo service, written from its proxy and its caller (029 WhoCallsPromoNotificationViewModel, which
// compares IsNeedWhoCallsPromo's result with ResultCode.sOk and traces DisableWhoCallsPromo's). Id: the one
// the factory gives its proxy (CRC-32 of kis.ui.IWhoCallsPromo).
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    [Interface(Id = 2633627529u)]
    public interface IWhoCallsPromo : IUnknownInterface, IDisposable
    {
        ResultCode IsNeedWhoCallsPromo();

        ResultCode DisableWhoCallsPromo();
    }
}
