using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    // Interface to provide file restore and threat discard operations in Quarantine.
    [Interface(Id = 3224432817)]
    public interface IQuarantineOperations : IUnknownInterface, System.IDisposable
    {
        // Restores file from the Quarantine.
        ResultCode RestoreFileToLocation(ulong threatID, string filePath, uint options);
        // Discards threat from the Quarantine.
        ResultCode DiscardThreats(IList<ulong> threats);
    }
}
