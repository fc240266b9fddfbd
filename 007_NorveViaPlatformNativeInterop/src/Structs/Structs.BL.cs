// BLNotifySettings, BLReportSettings, DndSettings and ProxySettings, moved unchanged out of Structs.cs
// (left out: other records of it stand twice), so that BLBaseSettings and BLSettings, which embed
// them, build; they stand in no other file.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs
{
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
