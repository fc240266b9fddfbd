using System;

/// <summary>
/// The guid readers that part of the generated code calls with the NativeLayouts spelling of the
/// native guid: 16 bytes, the first three fields stored most significant byte first.
/// </summary>
internal partial class Module1
{
    internal static unsafe Guid ToManagedGuid(NativeLayouts.guid_t* from)
    {
        byte* fields = (byte*)from;
        // Bytes 00 11 22 33 give 0x00112233 and bytes 44 55 give 0x4455; bytes 8-15 are taken in order.
        return new Guid((((((uint)fields[0] << 8 | fields[1]) << 8) | fields[2]) << 8) | fields[3], (ushort)(fields[4] << 8 | fields[5]), (ushort)(fields[6] << 8 | fields[7]), fields[8], fields[9], fields[10], fields[11], fields[12], fields[13], fields[14], fields[15]);
    }

    internal static unsafe Guid ReadGuid(NativeLayouts.guid_t* from)
    {
        return ToManagedGuid(from);
    }

    internal static unsafe Guid ReadNativeGuid(NativeLayouts.guid_t* from)
    {
        return ToManagedGuid(from);
    }

    internal static unsafe Guid ToGuid(eka.guid_t* from)
    {
        return ToManagedGuid((NativeLayouts.guid_t*)from);
    }

    internal static unsafe Guid gib(eka.guid_t* from)
    {
        return ToManagedGuid((NativeLayouts.guid_t*)from);
    }
}
