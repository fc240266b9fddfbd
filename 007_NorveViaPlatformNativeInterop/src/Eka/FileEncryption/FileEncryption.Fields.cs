using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    // The fields of the file encryption records that their Equals reads. The native layouts give no
    // offsets: the layout is inferred from the callers, fields in the order that Equals names them after
    // the 32-byte native text each record starts with (CryptoArchiveStatistics: after its first counter): texts 32 bytes, statuses and counters 4 bytes,
    // durations 8 bytes (milliseconds, as the crypto container statistics count them). The statuses that
    // no enum of this namespace names are kept as their raw native values.

    public partial class CryptoArchiveInfo
    {
        public unsafe IList<string> Contents
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, FileEncryptionFields.At(this, 32)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class RemovableEncryptionStatus
    {
        public uint Status => FileEncryptionFields.U32(this, 32);

        public uint Mode => FileEncryptionFields.U32(this, 36);

        public DateTime Timestamp => Module1.FromUnixSeconds(FileEncryptionFields.U64(this, 40));
    }

    public partial class RemovableEncryptionStatistic
    {
        public string CurrentFile => FileEncryptionFields.Text(this, 32);

        public uint RemovableStatus => FileEncryptionFields.U32(this, 64);

        public uint RemovableFailureReason => FileEncryptionFields.U32(this, 68);

        public ulong EstimatedTime => FileEncryptionFields.U64(this, 72);

        public ulong Duration => FileEncryptionFields.U64(this, 80);

        public uint CompletionPersent => FileEncryptionFields.U32(this, 88);

        public uint NumFilesToProcess => FileEncryptionFields.U32(this, 92);
    }

    public partial class CryptoArchiveStatistics
    {
        public uint WholeNumOfFiles => FileEncryptionFields.U32(this, 4);

        public ulong Duration => FileEncryptionFields.U64(this, 8);

        public ulong EstimatedTime => FileEncryptionFields.U64(this, 16);

        public uint EncryptionStatus => FileEncryptionFields.U32(this, 24);

        public string CurrentlyEncryptingFileName => FileEncryptionFields.Text(this, 32);

        public string ContainerPath => FileEncryptionFields.Text(this, 64);

        public uint LastError => FileEncryptionFields.U32(this, 96);

        public uint CompletionPersent => FileEncryptionFields.U32(this, 100);
    }

    internal static unsafe class FileEncryptionFields
    {
        internal static byte* At(EkaStruct record, int offset) => (byte*)record.NativeValue + offset;

        internal static uint U32(EkaStruct record, int offset)
        {
            uint value = *(uint*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static ulong U64(EkaStruct record, int offset)
        {
            ulong value = *(ulong*)At(record, offset);
            GC.KeepAlive(record);
            return value;
        }

        internal static string Text(EkaStruct record, int offset)
        {
            string value = new string(Module1.ReadNativeChars((NativeCharBuffer*)At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }
    }
}
