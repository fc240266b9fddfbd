/*
 * Interface to native trial licensing. Callers can query, through ref arguments, whether the trial
 * is over and what its limit date is, force the trial to expire, or clear the limit date. Each
 * method returns a bool marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=3338388450)]
    public interface ITrialLicensing : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsTrialPeriodOver(ref bool isTrialPeriodOver);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTrialLimitDate(ref DateTime expirationDate);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ForceTrialExpired();

        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearTrialLimitDate();
    }
}
