/*
 * Exposes a 440-byte native detection record, layered on ObjectInfo, as typed properties that each
 * map to a fixed position. Each scalar and string property gives its getter and setter the same
 * position, so a read sees what a write there stored. Collections are read-only handles from
 * GetUIntVector or GetByteVector. Declaration order does not follow position order, so check the
 * layout by the numbers.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System.Runtime.InteropServices;

using Details;

[NativeStructInfo(Id = 992256, Size = 440)]
public class DetectObjectInfo : ObjectInfo
{
    // m_detectName
    public virtual string DetectName
    {
        // Strings take 12 bytes each: DetectName spans 120 to 131, and DetectType follows at 132.
        get => GetString(120, 12, 0);
        set => Set(value, 120, 12);
    }

    // aux uint32_t m_detectType
    public virtual uint DetectType
    {
        get => GetUInt(132);
        set => Set(value, 132, 4);
    }

    // uint32_t m_detectStatus
    public virtual uint DetectStatus
    {
        get => GetUInt(136);
        set => Set(value, 136, 4);
    }

    // uint32_t m_detectDanger
    public virtual uint DetectDanger
    {
        get => GetUInt(140);
        set => Set(value, 140, 4);
    }

    /// <summary>
    /// Read as a 32-bit unsigned value at 152, just before the string block that starts with
    /// MachineName at 156.
    /// </summary>
    public virtual uint Description
    {
        get => GetUInt(152);
        set => Set(value, 152, 4);
    }

    // uint32_t m_reportTime
    public virtual uint ReportTime
    {
        // ReportTime sits at 180, right after UserName's 12 bytes (168 to 179), even though it is
        // declared before MachineName.
        get => GetUInt(180);
        set => Set(value, 180, 4);
    }

    // KlLibcStdString m_machineName
    public virtual string MachineName
    {
        get => GetString(156, 12, 6);
        set => Set(value, 156, 12);
    }

    // KlLibcStdString m_userName
    public virtual string UserName
    {
        get => GetString(168, 12, 7);
        set => Set(value, 168, 12);
    }

    // uint32_t m_timeDelta
    public virtual uint TimeDelta
    {
        get => GetUInt(184);
        set => Set(value, 184, 4);
    }

    // m_size
    public virtual ulong Size
    {
        // An eight-byte value at 192, after TimeDelta at 184; it ends at 199, so TreatsProcessing
        // begins at 200.
        get => GetULong(192);
        set => Set(value, 192, 8);
    }

    // bool m_treatsProcessing
    public virtual bool TreatsProcessing
    {
        // The U1 attributes marshal the bool as a single byte on return and on assignment, while
        // the setter passes a width of 4, the spacing to the next field at 204.
        [return: MarshalAs(UnmanagedType.U1)]
        get => GetBool(200);
        [param: MarshalAs(UnmanagedType.U1)]
        set => Set(value, 200, 4);
    }

    // KlLibcStdString m_packerName
    public virtual string PackerName
    {
        get => GetString(204, 12, 11);
        set => Set(value, 204, 12);
    }

    // bool m_quarantineProcessing
    public virtual bool QuarantineProcessing
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => GetBool(216);
        [param: MarshalAs(UnmanagedType.U1)]
        set => Set(value, 216, 4);
    }

    // uint64_t m_recordId
    public virtual ulong RecordId
    {
        get => GetULong(224);
        set => Set(value, 224, 8);
    }

    // uint32_t m_recordRevicion
    public virtual uint RecordRevicion
    {
        get => GetUInt(232);
        set => Set(value, 232, 4);
    }

    // aux uint32_t m_recordType
    public virtual uint RecordType
    {
        get => GetUInt(236);
        set => Set(value, 236, 4);
    }

    // uint64_t m_baseRevision
    public virtual ulong BaseRevision
    {
        get => GetULong(240);
        set => Set(value, 240, 8);
    }

    // bool m_curable
    public virtual bool Curable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => GetBool(248);
        [param: MarshalAs(UnmanagedType.U1)]
        set => Set(value, 248, 4);
    }

    // bool m_mailBase
    public virtual bool MailBase
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => GetBool(252);
        [param: MarshalAs(UnmanagedType.U1)]
        set => Set(value, 252, 4);
    }

    // KlVector<uint32_t> m_categories
    public virtual IExtendedList<uint> Categories => GetUIntVector(256, 12, 19);

    // uint64_t m_reportTime64
    public virtual ulong ReportTime64
    {
        // Categories occupies 256 to 267, and this eight-byte value starts at 272, the next
        // multiple of eight, so no property here uses 268 to 271.
        get => GetULong(272);
        set => Set(value, 272, 8);
    }

    // KlVector<uint8_t> m_md5
    public virtual IExtendedList<byte> Md5 => GetByteVector(280, 12, 21);

    // KlVector<uint8_t> m_sha1
    public virtual IExtendedList<byte> Sha1 => GetByteVector(292, 12, 22);

    // KlVector<uint8_t> m_sha256
    public virtual IExtendedList<byte> Sha256 => GetByteVector(304, 12, 23);

    // uint32_t m_detectSource
    public virtual uint DetectSource
    {
        // The three hash vectors take 12 bytes each (Md5 at 280, Sha1 at 292, Sha256 at 304), so
        // this field starts at 316.
        get => GetUInt(316);
        set => Set(value, 316, 4);
    }

    // uint32_t m_detectFlags
    public virtual uint DetectFlags
    {
        get => GetUInt(320);
        set => Set(value, 320, 4);
    }

    // uint32_t m_verdictTechnologyClass
    public virtual uint VerdictTechnologyClass
    {
        get => GetUInt(324);
        set => Set(value, 324, 4);
    }

    // uint32_t m_verdictStatusFlags
    public virtual uint VerdictStatusFlags
    {
        get => GetUInt(328);
        set => Set(value, 328, 4);
    }

    // uint32_t m_processingMode
    public virtual uint ProcessingMode
    {
        get => GetUInt(332);
        set => Set(value, 332, 4);
    }

    // KlLibcStdString m_actorImagePath
    public virtual string ActorImagePath
    {
        // ActorImagePath and TopObjectName are adjacent 12-byte strings at 352 and 364, ending at
        // 375.
        get => GetString(352, 12, 29);
        set => Set(value, 352, 12);
    }

    // KlLibcStdString m_topObjectName
    public virtual string TopObjectName
    {
        get => GetString(364, 12, 30);
        set => Set(value, 364, 12);
    }

    // uint32_t m_detectSkipReason
    public virtual uint DetectSkipReason
    {
        get => GetUInt(380);
        set => Set(value, 380, 4);
    }

    // uint32_t m_sessiond
    public virtual uint SessiondId
    {
        // The last mapped field sits at 404, inside the declared 440 bytes; no property here maps
        // the range after it.
        get => GetUInt(404);
        set => Set(value, 404, 4);
    }
}
