// The large-files records that ILargeFilesRegistry hands out and no file declares, written from their
// callers (029's BigFilesScanTask reads FilesCount/IgnoredFilesCount, IgnoredFilesViewModel reads a record's
// Id, Path, Size, CreationDate, Type and Importance) and from DuplicateFile/TotalDuplicateFilesScanResult
// beside them. Ids: CRC-32 of the dotted native names performance_tools.LargeFileInfo and
// performance_tools.TotalLargeFilesScanResult. The layouts are inferred (DuplicateFile's Id/Path/CreationDate
// offsets, then the other fields each at its own size's boundary); the real offsets are not known.
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    [NativeStructInfo(Id = 838337321)]
    public partial class LargeFileInfo : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal LargeFileInfo(IStructHolder holder)
            : base(holder, 838337321)
        {
        }

        internal unsafe LargeFileInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 838337321)
        {
        }

        public uint Id
        {
            get { uint result = m_holder.Read<uint>(0, 4); GC.KeepAlive(this); return result; }
        }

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

        public ulong Size
        {
            get { ulong result = m_holder.Read<ulong>(48, 8); GC.KeepAlive(this); return result; }
        }

        public FileType Type
        {
            get { FileType result = m_holder.Read<FileType>(56, 4); GC.KeepAlive(this); return result; }
        }

        public FileImportance Importance
        {
            get { FileImportance result = m_holder.Read<FileImportance>(60, 4); GC.KeepAlive(this); return result; }
        }
    }

    [NativeStructInfo(Id = 1299750268)]
    public partial class TotalLargeFilesScanResult : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal TotalLargeFilesScanResult(IStructHolder holder)
            : base(holder, 1299750268)
        {
        }

        internal unsafe TotalLargeFilesScanResult(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1299750268)
        {
        }

        public uint FilesCount
        {
            get { uint result = m_holder.Read<uint>(0, 4); GC.KeepAlive(this); return result; }
        }

        public uint IgnoredFilesCount
        {
            get { uint result = m_holder.Read<uint>(4, 4); GC.KeepAlive(this); return result; }
        }
    }
}
