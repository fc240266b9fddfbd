/*
 * Stores, for each RegionRestrictedFeature, whether it was shown to the user; IsFeatureShownToUser
 * reads that flag and SaveFeatureShownToUser writes it.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xa9c49dbb)]
    public interface IUserAccountsCheckFeatureShownStorage : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool IsFeatureShownToUser(RegionRestrictedFeature feature);
        /// <summary>
        /// The wasShown argument and the result both cross as one-byte bools.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool SaveFeatureShownToUser(RegionRestrictedFeature feature, [MarshalAs(UnmanagedType.U1)]bool wasShown);
    }
}
