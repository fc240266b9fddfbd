/*
 * Declares reading and writing subscription settings. The read returns localized settings through
 * an out parameter with a ResultCode, and the write returns a one-byte bool.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{
    [Interface( Id = 726219784U)]
    public interface ISubscriptionsSettings : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// In both methods the user is passed as a list of bytes, not as a string.
        /// </summary>
        ResultCode GetSubscriptionsSettings(string localization, IList<byte> user, out LocalizedSubscriptionsSettings settings);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetSubscriptionsSettings(IList<byte> user, IList<SubscriptionSettings> settings);
    }
}
