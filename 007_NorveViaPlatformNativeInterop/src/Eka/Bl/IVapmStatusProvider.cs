/*
 * Interface for querying VAPM engine readiness. One form passes readiness through a ref argument
 * beside a bool result, and IsVapmEngineReady2 returns it as the bool alone.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=74958962)]
    public interface IVapmStatusProvider : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsVapmEngineReady(ref bool isReady);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsVapmEngineReady2();
    }
}
