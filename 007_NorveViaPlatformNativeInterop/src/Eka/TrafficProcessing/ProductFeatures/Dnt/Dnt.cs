/*
 * Declares a mode and an information interface that lists supported social networks, analytics, ad
 * agencies and web bugs, partner sites and incompatible sites. Each getter fills a ref list and
 * returns a one-byte bool.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt
{
    /// <summary>
    /// Block is 1 and Monitor is 2, with no member at 0.
    /// </summary>
    public enum Mode : uint
    {
        Block = 0x00000001,
        Monitor = 0x00000002
    }

    [Interface( Id = 3929320559U)]
    public interface IDntInformation : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Social networks come back as SocialNetwork items, while the other lists hold plain
        /// strings.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSupportedSocialNetworks(ref IList<SocialNetwork> socialNetworks);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSupportedWebAnalyticsNames(ref IList<string> webAnalyticsNames);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSupportedAdAgenciesNames(ref IList<string> adAgenciesNames);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSupportedWebBugsNames(ref IList<string> webBugsNames);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPartnerSites(ref IList<string> partnerSites);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetIncompatibleSites(ref IList<string> incompatibleSites);
    }
}
