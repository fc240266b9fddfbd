// The performance tools record fields that the Equals of PerformanceTools.cs compare and that
// PerformanceTools.cs does not declare. The layout is inferred from the callers, as the other inferred
// records of this assembly are: the field PerformanceTools.cs reads stays at offset 0, and the missing
// fields follow in the order Equals reads them (a mode, a type or an area 4 bytes, a
// size, a count or an id 8 bytes, a native list 16 bytes, a text 32 bytes, a native datetime_t 8
// bytes, each at its own size's boundary). The real offsets are not known.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    public partial class LargeFilesScanTaskSettings
    {
        public LargeFilesScanExecutionMode ExecutionMode
        {
            get { LargeFilesScanExecutionMode result = m_holder.Read<LargeFilesScanExecutionMode>(0, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 0, 4); GC.KeepAlive(this); }
        }

        public unsafe IList<string> FoldersToScan
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }

        public ulong FileSizeLimit
        {
            get { ulong result = m_holder.Read<ulong>(24, 8); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 24, 8); GC.KeepAlive(this); }
        }

        public LargeFilesScanArea Area
        {
            get { LargeFilesScanArea result = m_holder.Read<LargeFilesScanArea>(32, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 32, 4); GC.KeepAlive(this); }
        }
    }

    public partial class DuplicateFile
    {
        public string Path
        {
            get { string result = m_holder.GetString(8, 32); GC.KeepAlive(this); return result; }
        }

        public unsafe DateTime CreationDate
        {
            get
            {
                DateTime result = Module1.FromUnixSeconds(*(datetime_t*)((nint)GetNativeValue() + 40L));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class DuplicateFilesGroup
    {
        public unsafe IList<byte> Hash
        {
            get
            {
                ByteVectorWrapper result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }

        public FileType Type
        {
            get { FileType result = m_holder.Read<FileType>(24, 4); GC.KeepAlive(this); return result; }
        }

        public unsafe IList<DuplicateFile> Files
        {
            get
            {
                DuplicateFileList result = new DuplicateFileList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class TotalDuplicateFilesScanResult
    {
        public uint DuplicateFilesCount
        {
            get { uint result = m_holder.Read<uint>(4, 4); GC.KeepAlive(this); return result; }
        }

        public ulong TotalSize => Read(8);

        public ulong VideoTotalSize => Read(16);

        public ulong AudioTotalSize => Read(24);

        public ulong ImagesTotalSize => Read(32);

        public ulong DocsTotalSize => Read(40);

        public ulong OtherTotalSize => Read(48);

        private ulong Read(ulong offset)
        {
            ulong result = m_holder.Read<ulong>(offset, 8);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// List view over the native vector of a duplicate group's files. Insert accepts 0 to Count
    /// inclusive.
    /// </summary>
    internal class DuplicateFileList : VectorWrapperBase<DuplicateFile>
    {
        public DuplicateFileList(IStructHolder holder)
            : base(holder)
        {
        }

        public override DuplicateFile this[int index]
        {
            get => GetImpl<DuplicateFile>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        public override void Add(DuplicateFile item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, DuplicateFile item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
