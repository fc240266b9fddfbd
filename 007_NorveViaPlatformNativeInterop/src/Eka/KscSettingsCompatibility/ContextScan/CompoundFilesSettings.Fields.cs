// The fields of the context scan compound-file settings after SizeLimits. The native layout is not
// at hand: the offsets follow the generated pattern (each field at the next free offset by size and
// alignment: the size limits take 12 bytes, a scan mode policy value 8, a flag policy value 3) and
// are guesses.
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan
{
    public partial class CompoundFilesSettings
    {
        public unsafe PolicyValuef46398dc OrdinaryArchivesScanMode
        {
            get
            {
                var ret = new PolicyValuef46398dc(m_holder, (byte*)GetNativeValue() + 12);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe PolicyValuef46398dc InstallationPackagesScanMode
        {
            get
            {
                var ret = new PolicyValuef46398dc(m_holder, (byte*)GetNativeValue() + 20);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe PolicyValuef46398dc OfficeArchivesScanMode
        {
            get
            {
                var ret = new PolicyValuef46398dc(m_holder, (byte*)GetNativeValue() + 28);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe PolicyValuea0fc73cf ScanEmailFormats
        {
            get
            {
                var ret = new PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 36);
                GC.KeepAlive(this);
                return ret;
            }
        }

        public unsafe PolicyValuea0fc73cf ScanPasswordProtectedFiles
        {
            get
            {
                var ret = new PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 39);
                GC.KeepAlive(this);
                return ret;
            }
        }
    }
}
