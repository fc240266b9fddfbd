/*
 * Fills the caller's list of tier ids, given as 32-bit unsigned values, through a ref parameter
 * and returns a ResultCode.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x4133ae82)]
    public interface ISupportedTiersProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetSupportedTiers(ref IList<UInt32> tierIds);
    }
}
