/*
 * Single getter returning the whole RebrandingConfiguration object directly, with no success flag
 * or result code.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 519093722)]
    public interface IRebrandingConfigurationProvider : IUnknownInterface, System.IDisposable
    {
        RebrandingConfiguration GetRebrandingConfiguration();
    }
}
