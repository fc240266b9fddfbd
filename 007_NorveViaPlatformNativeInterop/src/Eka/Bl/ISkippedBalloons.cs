/*
 * Reports skipped balloons, first their count and then the list, each through a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0xecff2a59)]
    public interface ISkippedBalloons : IUnknownInterface, IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)] bool GetSkippedBalloonsCount(ref UInt32 value);
        /// <summary>
        /// Because the parameter is ref, the callee can replace the caller's list variable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool GetSkippedBalloons(ref IList<SkippedBalloon> balloons);
    }
}
