using System;
using NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr;

namespace NorveVia.Kes.UI.Mdr.Service
{
    /// <summary>
    /// The current managed detection and response blob information, and a notice with the new
    /// information when it changes.
    /// </summary>
    public interface IMdrInfoProvider
    {
        event Action<BlobInfo> OnMdrInfoChanged;

        BlobInfo GetBlobInfo();
    }
}
