using System;
using NorveVia.UI.Core.Bundle;

namespace NorveVia.Ksde.UI.Services.Bundle
{
    public interface IBundleService
    {
        /// <summary>
        /// Answers questions about a ZENNONIX bundle and checks product identifiers against it.
        /// </summary>
        bool IsBundledZennonix { get; }

        bool IsLightFrwSupported { get; }

        bool IsZennonixCompatibleBrinenoProductId(UInt32 brinenoProductId);
    }
}
