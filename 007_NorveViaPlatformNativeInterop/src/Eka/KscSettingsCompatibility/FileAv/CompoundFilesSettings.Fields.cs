// The fields of the file antivirus compound-file settings after BackgroundCheck. The native layout
// is not at hand: the offsets follow the generated pattern (each field at the next free offset by
// size and alignment: the two limit records take 12 bytes, a scan mode policy value 8) and are
// guesses.
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv
{
    public partial class CompoundFilesSettings
    {
        public unsafe CompoundFilesSizeLimitSettings SizeLimits
        {
            get
            {
                var ret = new CompoundFilesSizeLimitSettings(m_holder, (byte*)GetNativeValue() + 12);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe PolicyValuef46398dc OrdinaryArchivesScanMode
        {
            get
            {
                var ret = new PolicyValuef46398dc(m_holder, (byte*)GetNativeValue() + 24);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe PolicyValuef46398dc InstallationPackagesScanMode
        {
            get
            {
                var ret = new PolicyValuef46398dc(m_holder, (byte*)GetNativeValue() + 32);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe PolicyValuef46398dc OfficeArchivesScanMode
        {
            get
            {
                var ret = new PolicyValuef46398dc(m_holder, (byte*)GetNativeValue() + 40);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe PolicyValuea0fc73cf ScanEmailFormats
        {
            get
            {
                var ret = new PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 48);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}
