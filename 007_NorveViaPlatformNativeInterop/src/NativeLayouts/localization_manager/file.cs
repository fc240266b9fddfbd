// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace localization_manager.file
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FileResourceProvider
    {
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct LocalizedResourceProvider
        {
            [StructLayout(LayoutKind.Sequential)]
            public unsafe partial struct LocalizationIndexEntry
            {
            }
        }
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LocalizationFileNotFoundException
    {
    }
}
