using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs
{



/// <summary>
/// Fields start at 0x50, after the TaskHeader part. The last bool ends at 0x78 + 4 = 0x7C, and Size
/// 128 (0x80) leaves 4 bytes of tail padding.
/// </summary>
[NativeStructInfo(Id = 1448704u, Size = 128u)]
public class TaskAskAction : TaskHeader
{
    /// <summary>
    /// Ordinals 0 to 10 follow declaration order and offsets rise 4 bytes each. Inserting a field
    /// means renumbering both.
    /// </summary>
    public virtual uint TaskAskAction0
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x50UL, 4UL, 0UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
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
    /// Native storage is a 4-byte slot (size 4UL), while the MarshalAs U1 attributes only govern
    /// how the bool crosses managed interop. Do not change the slot size to 1 to match them.
    /// </summary>
    public virtual bool TaskAskAction8
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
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
/// Fields start at 0xD8, after the ProfileNotification part. 0xE8 + 4 = 0xEC, padded to Size 240
/// (0xF0).
/// </summary>
[NativeStructInfo(Id = 1452544u, Size = 240u)]
public class ProfileConfigModified : ProfileNotification
{
    /// <summary>
    /// Each config occupies an 8-byte slot, unlike the 32-byte inline record in ProfileEx. The read
    /// and write sizes must stay 8 to match.
    /// </summary>
    public virtual TaskConfig oldConfig
    {
        get
        {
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
/// Record size 40 (0x28): header to 0x10, a 16-byte string to 0x20, then two 4-byte values ending
/// at 0x28.
/// </summary>
[NativeStructInfo(Id = 2247936u, Size = 40u)]
public class PrincipalAllowedAreas : PragueStruct
{
    /// <summary>
    /// Wraps existing native memory supplied by the holder. The public constructor instead
    /// allocates a new record by its type id.
    /// </summary>
    internal PrincipalAllowedAreas(IStructHolder holder) : base(holder)
    {
    }
    /// <summary>
    /// Lets derived types pass their own type id so the allocated record is theirs, not this one.
    /// </summary>
    protected PrincipalAllowedAreas(uint id) : base(id)
    {
    }
    /// <summary>
    /// The id passed here must equal the NativeStructInfo Id above, or the native side would
    /// allocate a different record type.
    /// </summary>
    public PrincipalAllowedAreas() : base(2247936u)
    {
    }
    public virtual string Principal
    {
        get
        {
            // Each BSTR field takes a 16-byte slot, so consecutive strings sit 0x10 apart.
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
/// Layout order differs from declaration order. Login is at 0x10, PasswordHash at 0x20 and
/// PasswordSalt at 0x30, yet the ordinals are 2, 0 and 1. Keep each ordinal with its property, not
/// with its position.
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
            // Ordinal 2 goes with offset 0x10, the lowest offset in this record. Reordering
            // properties by offset must not renumber them.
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
    /// <summary>
    /// 0x40 + 4 = 0x44, padded to Size 72 (0x48).
    /// </summary>
    public virtual uint AllowedAreas
    {
        get
        {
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
/// The first field is a 4-byte value at 0x10. The next 16-byte string slot starts at 0x18, so 0x14
/// to 0x18 is padding. The last list ends at 0x58 + 16 = 0x68, which is exactly Size 104.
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
    /// Read-only list with no setter. Add or remove entries through the returned IExtendedList so
    /// the change lands in the native list at 0x48.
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
            IExtendedList<CustomProtectionSettings> __ret = Marshaller.Default.ReadStructList<CustomProtectionSettings>(Holder, 0x58UL, 16UL, 5UL);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}


/// <summary>
/// Size 56 (0x38): six 4-byte fields from 0x10 to 0x28, then the 16-byte Childs list ending at
/// 0x38.
/// </summary>
[NativeStructInfo(Id = 2262528u, Size = 56u)]
public class BLNotifySettings : PragueStruct
{
    internal BLNotifySettings(IStructHolder holder) : base(holder)
    {
    }
    protected BLNotifySettings(uint id) : base(id)
    {
    }
    public BLNotifySettings() : base(2262528u)
    {
    }
    public virtual uint EventID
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
    public virtual uint Severity
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x14UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x14UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool CheckTray
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x18UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x18UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool CheckMail
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x1CUL, 4UL, 3UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x1CUL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool CheckSound
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x20UL, 4UL, 4UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x20UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool CheckELog
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x24UL, 4UL, 5UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x24UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Elements are the same type as the container, so settings nest to any depth. Code that walks
    /// them recursively must handle an empty list as the leaf case.
    /// </summary>
    public virtual IExtendedList<BLNotifySettings> Childs
    {
        get
        {
            IExtendedList<BLNotifySettings> __ret = Marshaller.Default.ReadStructList<BLNotifySettings>(Holder, 0x28UL, 16UL, 6UL);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}


/// <summary>
/// Fields start at 0x30, after the PolicySettings part. Each On flag is immediately followed by its
/// Val, at the next 4 bytes.
/// </summary>
[NativeStructInfo(Id = 2265600u, Size = 80u)]
public class BLReportSettings : PolicySettings
{
    /// <summary>
    /// Paired with logSizeVal at 0x34. The two are separate native fields, and writing one does not
    /// change the other.
    /// </summary>
    public virtual bool logSizeOn
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x30UL, 4UL, 0UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x30UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint logSizeVal
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x34UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x34UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool logPeriodOn
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x38UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x38UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint logPeriodVal
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x3CUL, 4UL, 3UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x3CUL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool statSizeOn
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x40UL, 4UL, 4UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x40UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint statSizeVal
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x44UL, 4UL, 5UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x44UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool statPeriodOn
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x48UL, 4UL, 6UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x48UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual uint statPeriodVal
    {
        get
        {
            uint __ret = Marshaller.Default.ReadUInt32(Holder, 0x4CUL, 4UL, 7UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt32(value, Holder, 0x4CUL, 4UL);
            GC.KeepAlive(this);
        }
    }
}


/// <summary>
/// Size 24 (0x18): header to 0x10 and two 4-byte bools ending at 0x18.
/// </summary>
[NativeStructInfo(Id = 2275072u, Size = 24u)]
public class DndSettings : PragueStruct
{
    internal DndSettings(IStructHolder holder) : base(holder)
    {
    }
    protected DndSettings(uint id) : base(id)
    {
    }
    public DndSettings() : base(2275072u)
    {
    }
    public virtual bool EnableGaming
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x10UL, 4UL, 0UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x10UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool EnableDnd
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x14UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x14UL, 4UL);
            GC.KeepAlive(this);
        }
    }
}


/// <summary>
/// Mixed slot sizes: three 4-byte bools to 0x1C, a 4-byte gap, a 16-byte string at 0x20, a 2-byte
/// port at 0x30 with 6 bytes of padding up to 0x38, two strings to 0x58, a bool to 0x5C, and tail
/// padding to Size 96 (0x60).
/// </summary>
[NativeStructInfo(Id = 1573257472u, Size = 96u)]
public class ProxySettings : PragueStruct
{
    internal ProxySettings(IStructHolder holder) : base(holder)
    {
    }
    protected ProxySettings(uint id) : base(id)
    {
    }
    /// <summary>
    /// The id here must match the NativeStructInfo Id so the allocated record has this layout.
    /// </summary>
    public ProxySettings() : base(1573257472u)
    {
    }
    public virtual bool UseProxy
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x10UL, 4UL, 0UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x10UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool UseIEProxySettings
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x14UL, 4UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x14UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool BypassProxyServerForLocalAddresses
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x18UL, 4UL, 2UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x18UL, 4UL);
            GC.KeepAlive(this);
        }
    }
    public virtual string ProxyHost
    {
        get
        {
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x20UL, 16UL, 3UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x20UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Only 2 bytes are read and written. Ports above 65535 cannot be represented, and the next
    /// field starts at 0x38, not 0x32.
    /// </summary>
    public virtual ushort ProxyPort
    {
        get
        {
            // The native slot is 16 bits wide, so ReadUInt16 and WriteUInt16 must stay paired with
            // size 2UL.
            ushort __ret = Marshaller.Default.ReadUInt16(Holder, 0x30UL, 2UL, 4UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteUInt16(value, Holder, 0x30UL, 2UL);
            GC.KeepAlive(this);
        }
    }
    public virtual string ProxyLogin
    {
        get
        {
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x38UL, 16UL, 5UL);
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
    /// Stored in the same 16-byte BSTR slot format as the other strings on this record.
    /// </summary>
    public virtual string ProxyPassword
    {
        get
        {
            string __ret = Marshaller.Default.ReadStringBSTR(Holder, 0x48UL, 16UL, 6UL);
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            Marshaller.Default.WriteStringBSTR(value, Holder, 0x48UL, 16UL);
            GC.KeepAlive(this);
        }
    }
    public virtual bool ProxyAuth
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool __ret = Marshaller.Default.ReadBool(Holder, 0x58UL, 4UL, 7UL);
            GC.KeepAlive(this);
            return __ret;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Marshaller.Default.WriteBool(value, Holder, 0x58UL, 4UL);
            GC.KeepAlive(this);
        }
    }
}
}
