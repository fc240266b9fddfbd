using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification
{
    // The constructors and fields that the wrappers of this folder use and don't declare. Offsets
    // follow the ones the wrappers read, with the sizes the other eka wrappers use: 32 bytes a
    // native text, 1 a flag.
    public partial class LicenseNotification
    {
        internal LicenseNotification(IStructHolder holder)
            : base(holder, 2521109998u)
        {
        }

        internal unsafe LicenseNotification(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2521109998u)
        {
        }
    }

    public partial class DefaultNotificationSettings
    {
        internal DefaultNotificationSettings(IStructHolder holder)
            : base(holder, 2274388624u)
        {
        }

        internal unsafe DefaultNotificationSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2274388624u)
        {
        }
    }

    public partial class MainWindowSettings
    {
        public unsafe bool ForceShowButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The flag follows the protection-state text.
                bool result = *((byte*)GetNativeValue() + 32) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class ProblemListSettings
    {
        public unsafe string Description
        {
            get
            {
                // The description text follows the title text.
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue() + 32)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
