// Stand-in constructors (plat): new native records, which the network attack blocker's exclusions list builds its
// items from (NetAttackBlockerExclusionsViewModel.ConvertToSettingsItem).
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection
{
    public partial class ExcludesWithPorts
    {
        public ExcludesWithPorts() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1708267914U))
        {
        }
    }

    public partial class PortRange
    {
        public PortRange() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(992948242U))
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    public partial class IpAddressWithMask
    {
        public IpAddressWithMask() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1143071574U))
        {
        }
    }
}
