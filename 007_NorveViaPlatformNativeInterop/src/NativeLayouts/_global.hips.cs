// Layout structs of the HIPS settings records that Structs/Hips/hipsstructsextensions.cs hands to the native
// settings helper by pointer. The managed code touches no field of them.
// They are internal: the managed records of the same names (Structs.CHipsSettings, Structs.CHipsRuleItem) stay the
// ones the other assemblies see.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal unsafe partial struct CHipsSettings
{
}
[StructLayout(LayoutKind.Sequential)]
internal unsafe partial struct CHipsRuleItem
{
}
[StructLayout(LayoutKind.Sequential)]
internal unsafe partial struct cFwAddress
{
}
[StructLayout(LayoutKind.Sequential)]
internal unsafe partial struct cProfileEx
{
}
