#nullable enable
using System;
using System.Runtime.InteropServices;
using eka;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Kis
{
    internal unsafe class ActiveLicenseUpdateScheduleProxy : BaseProxy, IActiveLicenseUpdateSchedule
    {
        internal ActiveLicenseUpdateScheduleProxy(IObject* @object, global::eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.IActiveLicenseUpdateSchedule.OnProviderSiteVisited() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Kis
{
    /// <summary>
    /// The Id is the native interface identifier used to resolve this interface from the engine.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 0x1AC2B000)]
    public interface IActiveLicenseUpdateSchedule : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Marshalled as a one-byte value so the managed bool matches the native engine's
        /// single-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool OnProviderSiteVisited();
    }
}
