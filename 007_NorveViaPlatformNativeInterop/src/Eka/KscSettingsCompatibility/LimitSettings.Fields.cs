// The limit value of the compound-file size and time limits (file, mail and context scan), and the
// minimum size of the file antivirus background check. The native layouts of these records are not at hand: the offset follows the generated pattern (next
// free offset by size and alignment) and is a guess.
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
    public partial class CompoundFilesSizeLimitSettings
    {
        /// <summary>
        /// The largest compound file to scan: an int policy value (PolicyValuec7954d84) at the first 4-byte boundary after the
        /// 3-byte Enabled value, offset 4.
        /// </summary>
        public unsafe PolicyValuec7954d84 MaxFileSize
        {
            get
            {
                var ret = new PolicyValuec7954d84(m_holder, (byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    public partial class CompoundFilesSizeLimitSettings
    {
        /// <summary>
        /// The largest compound file to scan: an int policy value (PolicyValuec7954d84) at the first 4-byte boundary after the
        /// 3-byte Enabled value, offset 4.
        /// </summary>
        public unsafe PolicyValuec7954d84 MaxFileSize
        {
            get
            {
                var ret = new PolicyValuec7954d84(m_holder, (byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan
{
    public partial class SizeLimitSettings
    {
        /// <summary>
        /// The largest compound file to scan: an int policy value (PolicyValuec7954d84) at the first 4-byte boundary after the
        /// 3-byte Enabled value, offset 4.
        /// </summary>
        public unsafe PolicyValuec7954d84 MaxFileSize
        {
            get
            {
                var ret = new PolicyValuec7954d84(m_holder, (byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    public partial class CompoundFilesTimeLimitSettings
    {
        /// <summary>
        /// The longest time to spend on a compound file: an int policy value (PolicyValuec7954d84) at the first 4-byte boundary after the
        /// 3-byte Enabled value, offset 4.
        /// </summary>
        public unsafe PolicyValuec7954d84 MaxTime
        {
            get
            {
                var ret = new PolicyValuec7954d84(m_holder, (byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan
{
    public partial class TimeLimitSettings
    {
        /// <summary>
        /// The longest time to spend on a compound file: an int policy value (PolicyValuec7954d84) at the first 4-byte boundary after the
        /// 3-byte Enabled value, offset 4.
        /// </summary>
        public unsafe PolicyValuec7954d84 MaxTime
        {
            get
            {
                var ret = new PolicyValuec7954d84(m_holder, (byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
    public partial class CompoundFilesBackgroundCheckSettings
    {
        /// <summary>
        /// Compound files below this size are checked in the background: an int policy value
        /// (PolicyValuec7954d84) at the first 4-byte boundary after the 3-byte Enabled value, offset 4.
        /// </summary>
        public unsafe PolicyValuec7954d84 MinFileSize
        {
            get
            {
                var ret = new PolicyValuec7954d84(m_holder, (byte*)GetNativeValue() + 4);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}
