/*
 * Managed wrappers over fixed-layout native records: each property reads or writes one field in
 * the memory behind Holder through Marshaller.Default, at the byte offset and slot width given as
 * the second and third arguments. The NativeStructInfo attribute on each class records its Id and
 * total Size, and where a class declares a public parameterless constructor it passes that same Id
 * to the base. Every field declared here ends within its class's Size. Read calls take a fourth
 * argument that counts from 0 in declaration order; write calls take no such argument.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs
{



/// <summary>
/// Fields fill 0x50 through 0x7B in 4-byte slots, leaving 0x7C to 0x7F unused within Size 128
/// (0x80); bytes below 0x50 are not touched by this class.
/// </summary>
[NativeStructInfo(Id = 1448704u, Size = 128u)]
public class TaskAskAction : TaskHeader
{
    public virtual uint TaskAskAction0
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x50UL, 4UL, 0UL);
            // KeepAlive comes after the native read so the garbage collector cannot treat this
            // wrapper as dead, and release what Holder refers to, while the read through Holder is
            // still running.
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            // No index argument is passed on writes; only the offset and the 4-byte width place
            // the value.
            Marshaller.Default.WriteUInt32(value, Holder, 0x50UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint ActionsAll
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x54UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x54UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint ActionsMask
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x58UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x58UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint DefaultAction
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x5CUL, 4UL, 3UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x5CUL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint ResultAction
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x60UL, 4UL, 4UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x60UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint ExcludeAction
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x64UL, 4UL, 5UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x64UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint ApplyToAll
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x68UL, 4UL, 6UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x68UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint DetectDanger
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x6CUL, 4UL, 7UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x6CUL, 4UL);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// The flags below still occupy 4-byte slots (0x70, 0x74, 0x78), as the width argument shows.
    /// The U1 attributes only set how the accessor's own bool return and parameter are marshalled,
    /// not the slot width in the native record.
    /// </summary>
    public virtual bool TaskAskAction8
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // The read index keeps counting past the uint fields: 8 here, then 9 and 10, matching
            // declaration order.
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x70UL, 4UL, 8UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x70UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool Sound
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x74UL, 4UL, 9UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x74UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool TaskAskAction10
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x78UL, 4UL, 10UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x78UL, 4UL);
            GC.KeepAlive(this);
        }
    }
}


/// <summary>
/// Layout: two 8-byte slots at 0xD8 and 0xE0, then a 4-byte uint at 0xE8. That ends at 0xEC, and
/// Size 240 (0xF0) leaves 4 trailing bytes. Nothing below 0xD8 is accessed here.
/// </summary>
[NativeStructInfo(Id = 1452544u, Size = 240u)]
public class ProfileConfigModified : ProfileNotification
{
    public virtual TaskConfig oldConfig
    {
        get
        {
            // A TaskConfig wrapper is built by ReadStruct from the 8-byte slot at 0xD8. The setter
            // hands a TaskConfig back to WriteStruct for that same slot.
            TaskConfig __ret = Marshaller.Default.ReadStruct<TaskConfig>(Holder, 0xD8UL, 8UL, 0UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStruct(value, Holder, 0xD8UL, 8UL);
            GC.KeepAlive(this);
        }
    }
    public virtual TaskConfig newConfig
    {
        get
        {
            // Same as oldConfig one slot later (0xE0 = 0xD8 + 8), with read index 1.
            TaskConfig __ret = Marshaller.Default.ReadStruct<TaskConfig>(Holder, 0xE0UL, 8UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStruct(value, Holder, 0xE0UL, 8UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint customizeSettingsDirection
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0xE8UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0xE8UL, 4UL);
            GC.KeepAlive(this);
        }
    }
}


/// <summary>
/// Layout: a 16-byte BSTR slot at 0x10, then two uints at 0x20 and 0x24. The last one ends exactly
/// at 0x28, which equals Size 40, so there is no trailing space.
/// </summary>
[NativeStructInfo(Id = 2247936u, Size = 40u)]
public class PrincipalAllowedAreas : PragueStruct
{
    /// <summary>
    /// The internal constructor wraps an existing holder. The protected one lets a derived type
    /// pass its own Id. The public one passes this class's Id, 2247936, matching the attribute.
    /// </summary>
    internal PrincipalAllowedAreas(IStructHolder holder) : base(holder)
    {
    }
    protected PrincipalAllowedAreas(uint id) : base(id)
    {
    }
    public PrincipalAllowedAreas() : base(2247936u)
    {
    }
    public virtual string Principal
    {
        get
        {
            // Strings are read as BSTR from a 16-byte slot, so the next field starts 16 bytes
            // later at 0x20.
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x10UL, 16UL, 0UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x10UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint AskPassword
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x20UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x20UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint DenyAreas
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x24UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x24UL, 4UL);
            GC.KeepAlive(this);
        }
    }
}


/// <summary>
/// Memory order differs from declaration order: Login sits at 0x10, before PasswordHash (0x20) and
/// PasswordSalt (0x30). Yet Login's read index is 2, so the index follows declaration order, not
/// offset. AllowedAreas at 0x40 ends at 0x44, leaving 4 bytes within Size 72 (0x48).
/// </summary>
[NativeStructInfo(Id = 2251520u, Size = 72u)]
public class CustomProtectionSettings : PragueStruct
{
    internal CustomProtectionSettings(IStructHolder holder) : base(holder)
    {
    }
    protected CustomProtectionSettings(uint id) : base(id)
    {
    }
    /// <summary>
    /// Passes the same Id, 2251520, that the attribute records.
    /// </summary>
    public CustomProtectionSettings() : base(2251520u)
    {
    }
    public virtual string PasswordHash
    {
        get
        {
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x20UL, 16UL, 0UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x20UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual string PasswordSalt
    {
        get
        {
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x30UL, 16UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x30UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual string Login
    {
        get
        {
            // This offset, 0x10, is the lowest in the class even though the property is declared
            // third.
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x10UL, 16UL, 2UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x10UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint AllowedAreas
    {
        get
        {
            // The uint follows the last 16-byte string slot (0x30 + 16 = 0x40).
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x40UL, 4UL, 3UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x40UL, 4UL);
            GC.KeepAlive(this);
        }
    }
}


/// <summary>
/// Layout: AskPassword takes 0x10 to 0x13, and the next field starts at 0x18, so 4 bytes are
/// skipped. Three 16-byte BSTR slots follow at 0x18, 0x28 and 0x38, then two 16-byte list slots at
/// 0x48 and 0x58. The last slot ends at 0x68, which equals Size 104.
/// </summary>
[NativeStructInfo(Id = 2248192u, Size = 104u)]
public class PasswordProtectionSettings : PragueStruct
{
    internal PasswordProtectionSettings(IStructHolder holder) : base(holder)
    {
    }
    protected PasswordProtectionSettings(uint id) : base(id)
    {
    }
    public PasswordProtectionSettings() : base(2248192u)
    {
    }
    public virtual uint AskPassword
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x10UL, 4UL, 0UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x10UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual string OPEP
    {
        get
        {
            // Read index 1 follows AskPassword's 0, continuing declaration order through the
            // strings and both lists.
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x18UL, 16UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x18UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual string OPEPSALT
    {
        get
        {
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x28UL, 16UL, 2UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x28UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual string PLogin
    {
        get
        {
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x38UL, 16UL, 3UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x38UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Get-only: callers receive the list object that ReadStructList builds over the 16-byte slot
    /// at 0x48, with PrincipalAllowedAreas as element type. No setter replaces the list through
    /// this property.
    /// </summary>
    public virtual IExtendedList<PrincipalAllowedAreas> ACL
    {
        get
        {
            IExtendedList<PrincipalAllowedAreas> __ret = Marshaller.Default.ReadStructList<PrincipalAllowedAreas>(Holder, 0x48UL, 16UL, 4UL);
            GC.KeepAlive(this);
            return __ret;
        }
    }
    public virtual IExtendedList<CustomProtectionSettings> CustomProtection
    {
        get
        {
            // Like ACL, but over the slot at 0x58 with CustomProtectionSettings elements. That
            // slot ends exactly at the class Size.
            IExtendedList<CustomProtectionSettings> __ret = Marshaller.Default.ReadStructList<CustomProtectionSettings>(Holder, 0x58UL, 16UL, 5UL);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}


}
