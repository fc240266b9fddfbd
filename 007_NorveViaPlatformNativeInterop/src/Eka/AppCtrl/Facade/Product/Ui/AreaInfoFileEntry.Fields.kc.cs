// The fields of AreaInfo and FileEntry that their Equals and the junk file cleanup screens read. The layouts are
// inferred from the callers: FileEntry's entry id at offset 0 (EntryId reads it there), then the fields in the order
// the Equals methods touch them.
namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{
    public unsafe partial class AreaInfo
    {
        public Area AreaType
        {
            get
            {
                var result = (Area)ToNativePointer()->area_type;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public bool IsMarked
        {
            get
            {
                bool result = ToNativePointer()->is_marked != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public ulong TotalFileSize
        {
            get
            {
                ulong result = ToNativePointer()->total_file_size;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public uint FileCount
        {
            get
            {
                uint result = ToNativePointer()->file_count;
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }

    public unsafe partial class FileEntry
    {
        public bool IsMarked
        {
            get
            {
                bool result = ToNativePointer()->is_marked != 0;
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public string FilePath
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->file_path));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public ulong FileSize
        {
            get
            {
                ulong result = ToNativePointer()->file_size;
                System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}

namespace app_ctrl.facade.product.ui
{
    public unsafe partial struct AreaInfo
    {
        internal uint area_type;
        internal byte is_marked;
        internal ulong total_file_size;
        internal uint file_count;
    }

    public unsafe partial struct FileEntry
    {
        internal int entry_id;
        internal byte is_marked;
        internal global::NativeLayouts.types.NativeTextBuffer file_path;
        internal ulong file_size;
    }
}
