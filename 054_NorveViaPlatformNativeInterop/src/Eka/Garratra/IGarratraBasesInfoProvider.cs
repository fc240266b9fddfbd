using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Garratra
{
    /// <summary>
    /// The bases info provider. Written from its proxy, which declares no calls; no factory names it,
    /// so the id is the CRC-32 of the dotted native name garratra.IGarratraBasesInfoProvider (inferred).
    /// </summary>
    [Interface(Id = 480565365u)]
    public interface IGarratraBasesInfoProvider : IUnknownInterface, IDisposable
    {
    }
}
