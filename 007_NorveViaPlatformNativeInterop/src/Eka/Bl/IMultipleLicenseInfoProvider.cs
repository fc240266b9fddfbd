/*
 * Interface over a native provider of per-slot license information. It reads the states of all
 * slots, or of one slot by id, into a ref argument. It also returns primary or per-slot check info
 * and reserved check info.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=3072938511)]
    public interface IMultipleLicenseInfoProvider : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetLicenseInfos(ref IList<SlotLicenseState> slotStates);

        CheckInfo GetPrimaryLicenseInfo();

        ReservedCheckInfo GetPrimaryReservedLicenseInfo();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSlotState(string slotId, ref SlotLicenseState slotLicenseState);

        CheckInfo GetLicenseInfo(string slotId);

        ReservedCheckInfo GetReservedLicenseInfo(string slotId);
    }
}
