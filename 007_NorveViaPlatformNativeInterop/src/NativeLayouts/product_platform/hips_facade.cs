// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace product_platform.hips_facade
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Address
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct AddressesSet
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Application
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationChange
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileResource
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallPacketRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallPacketRuleChange
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallRule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallRuleChange
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FirewallRuleTemplate
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IApplicationControlSession
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IApplicationControlSessionCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MacAddress
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NetworkAdapterBinding
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PacketMatchSpecification
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Permission
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PortRange
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegistryResource
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Resource
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ResourceChange
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Rule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RuleChange
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RuleFilter
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SelfStartPermission
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Settings
    {
    }
}
