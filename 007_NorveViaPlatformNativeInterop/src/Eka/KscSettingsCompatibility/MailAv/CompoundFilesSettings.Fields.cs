// The fields of the mail antivirus compound-file settings after ScanOrdinaryArchives. The native
// layout is not at hand: the offsets follow the generated pattern (each field at the next free
// offset by size and alignment: a flag policy value takes 3 bytes, a limit record 12) and are
// guesses.
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv
{
    public partial class CompoundFilesSettings
    {
        public unsafe PolicyValuea0fc73cf ScanOfficeArchives
        {
            get
            {
                var ret = new PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 3);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe CompoundFilesSizeLimitSettings SizeLimits
        {
            get
            {
                var ret = new CompoundFilesSizeLimitSettings(m_holder, (byte*)GetNativeValue() + 8);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe CompoundFilesTimeLimitSettings TimeLimits
        {
            get
            {
                var ret = new CompoundFilesTimeLimitSettings(m_holder, (byte*)GetNativeValue() + 20);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}
