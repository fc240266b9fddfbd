/*
 * Declares the callback that receives a region list. Its one method gets an int32 result code and
 * an IList<Region>, and returns a bool marshaled as one byte.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System.Collections.Generic;

using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList
{
    [Interface(
        Id = 1953443670u
    )]
    public interface IGetRegionListCallback : IUnknownInterface
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool RegionListReceived(
            /*int32*/int resultCode,
            IList<Region> regions);
    }
}
