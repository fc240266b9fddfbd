// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace licensing.facade.product
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ActivationSlotsInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BrinenoBindingInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ComponentFunctionality
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomerInformation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomerScenarioDetails
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DaysTillSpecialModeExpiration
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExtraData
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KeyAdditionalInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KeyInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct KeySerialNumber
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseId
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseImage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseSpecialModePeriod
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicensedObject
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct PrePaidSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SaasInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SaleListInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SubscriptionCheckInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SubscriptionInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TicketId
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TrialOptOut
    {
    }
}
