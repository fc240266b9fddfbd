// Layout structs of the interop's own native side that the Ucp.Licensing records read through NativeBridge.
// Their layout is inferred (see NativeBridge): the bridge reads them by offset, so no field is declared.
using System.Runtime.InteropServices;

namespace eka
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalWideString
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalAccountRelationship
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalDateTime
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalCommercialLicenseLimitations
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct OptionalUnifiedApplicationLicenseInfo
    {
    }
}

namespace eka.types
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct StringView
    {
    }
}
