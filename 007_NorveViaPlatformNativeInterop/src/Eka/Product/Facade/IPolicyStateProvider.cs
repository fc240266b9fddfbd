// The policy state interfaces that KES's PolicyStateService reads and PolicyStateEvents implements, written
// from them. Ids: CRC-32 of the dotted native name (product.facade.IPolicyStateProvider gives the factory's
// 2536376831; product.facade.IPolicyStateEvents gives 2880481742).
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    [Interface(Id = 2536376831u)]
    public interface IPolicyStateProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetState(ref BlCancelPolicyState state);
    }

    [Interface(Id = 2880481742u)]
    public interface IPolicyStateEvents : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnChangeState(BlCancelPolicyState state);
    }
}
