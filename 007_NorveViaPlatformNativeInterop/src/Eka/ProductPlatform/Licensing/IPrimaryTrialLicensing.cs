/*
 * Trial-period queries and actions. IsTrialPeriodOver and GetTrialLimitDate put their answers in
 * ref parameters and use the one-byte bool return only for success. ForceTrialExpired and
 * ClearTrialLimitDate change the trial state.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing
{
    [Interface ( Id = 0xB1D8AE7B )]
    public interface IPrimaryTrialLicensing : IUnknownInterface, IDisposable
    {
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool IsTrialPeriodOver ( ref bool isTrialPeriodOver );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool GetTrialLimitDate ( ref DateTime expirationDate );
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool ForceTrialExpired();
        [return: MarshalAs ( UnmanagedType.I1 )]
        bool ClearTrialLimitDate();
    }
}
