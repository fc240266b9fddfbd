/*
 * Declares one query that returns partner site strings through a list passed by ref. Success is
 * reported as a one-byte bool.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
    [Interface( Id = 3638757291U)]
    public interface IAntiBannerInformation : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPartnerSites(ref IList<string> partnerSites);
    }
}
