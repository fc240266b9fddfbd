// The Zalsalio product's KSN settings record of the settings compatibility layer, as 052's vulnerability-check
// setting names it (only as the type of the host's settings record; no field is read). Id: CRC-32 of the
// dotted native name ksc_settings_compatibility.zalsalio.ksn.KsnSettings (inferred). No layout is here.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Zalsalio.Ksn
{
    [NativeStructInfo(Id = 1135373392u)]
    public class KsnSettings : EkaStruct, IUnknownStruct
    {
        internal KsnSettings(IStructHolder holder) : base(holder, 1135373392u)
        {
        }

        internal unsafe KsnSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 1135373392u)
        {
        }
    }
}
