// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksc_settings_compatibility
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpAddress
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IpAddressWithMask
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock01
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock02
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock03
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock04
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock05
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock06
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock07
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock08
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock09
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock10
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock11
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock12
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock13
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock14
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock15
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock16
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock17
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock18
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock19
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock21
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock22
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock23
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LargeBlock24
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativeByteValue
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativePolicyValue36e148c6
    {
        internal long locked;
        internal long mandatory;
        internal long value;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativePolicyValue4597c50b
    {
        internal bool locked;
        internal bool mandatory;
        internal long value;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativePolicyValue866ea56
    {
        internal bool locked;
        internal bool mandatory;
        internal long value;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NativePolicyValueade0fa5c
    {
        internal bool locked;
        internal bool mandatory;
        internal long value;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PolicyValueEventNotifications
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PolicyValueNative
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PolicyValueTrustedApps
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord01
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord03
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord06
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord07
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord08
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord09
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord10
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord11
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord12
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord13
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord14
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord15
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord16
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord17
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord18
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord19
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord20
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord21
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord22
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord23
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord24
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord25
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord26
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord27
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord29
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord30
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord32
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord34
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord35
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SettingsRecord36
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock01
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock02
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock03
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock04
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock05
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock06
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock07
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock08
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock09
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock10
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock11
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock12
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock13
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock14
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock15
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock16
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock17
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock18
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock19
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock20
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock21
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock22
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock23
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock24
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock25
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock26
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock27
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock28
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock29
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock30
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock31
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock33
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock34
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock35
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock36
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock37
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock38
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock39
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock40
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock41
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock42
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock43
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock44
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock45
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock46
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock47
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock48
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock51
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock52
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SmallBlock53
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TinyBlock
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct WideBlock
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aeq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aes
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct afb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ang
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct anv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ctp
    {
    }
}
