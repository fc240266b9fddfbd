/*
 * Maps a 208-byte settings record of flat flags and numbers plus three embedded structs, each
 * reached through Holder at a fixed position and width. AntiPhishingSettings, UrlAdvisorSettings
 * and KpsnIntegrationSettings sit at 32, 72 and 160 and span 24, 88 and 24 bytes. The last two
 * widths equal those classes' own Size values, so each block lines up with its own layout. The
 * third getter argument runs from 0 to 14 in declaration order, while positions jump:
 * KpsnIntegrationSettings has ordinal 11 but lies at 160, before UseWargaming at 184 (ordinal 9).
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x985d0100, Size = 208)]
    public class HTTPSettings : PragueStruct
    {
        internal HTTPSettings(IStructHolder holder) : base(holder)
        {
        }
        protected HTTPSettings(uint id) : base(id)
        {
        }
        public HTTPSettings() : base(0x985d0100) { }
        /// <summary>
        /// The four leading flags fill 16 to 31 in 4-byte steps. However, UseUrlAdvisor (ordinal 2)
        /// sits at 28 and UseWebsiteBlocker (ordinal 3) at 24, so ordinal and position must be
        /// edited together.
        /// </summary>
        public virtual bool UseWMUF
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(16, 4, 0);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 16, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseAntiphishing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(20, 4, 1);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 20, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseUrlAdvisor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(28, 4, 2);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 28, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseWebsiteBlocker
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(24, 4, 3);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 24, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual AntiPhishingSettings AntiPhishingSettings
        {
            get
            {
                // Returns a wrapper over the 24 bytes from 32 to 56, where KsnAnalyzerEnabled
                // begins.
                var _val = Holder.GetStruct<AntiPhishingSettings>(32, 24, 4);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                // Unlike the flat fields, this setter doesn't call Holder.Set with a position; it
                // goes through op_Assign with value. The other two embedded-struct setters work
                // the same way.
                AntiPhishingSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        public virtual bool KsnAnalyzerEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(56, 4, 5);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 56, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool WmufCheckAdware
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(60, 4, 6);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 60, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool WmufCheckOtherSoftware
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(64, 4, 7);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 64, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual UrlAdvisorSettings UrlAdvisorSettings
        {
            get
            {
                // Spans 72 to 160, which is 88 bytes and matches UrlAdvisorSettings Size. It
                // begins after the 4 bytes between 68, where WmufCheckOtherSoftware ends, and 72.
                var _val = Holder.GetStruct<UrlAdvisorSettings>(72, 88, 8);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                UrlAdvisorSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseWargaming
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(184, 4, 9);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 184, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint WmufFtpKsnTimeoutMs
        {
            get
            {
                // Both getter and setter use a 2-byte width at 188; DisablePwaStatistics starts at
                // 192.
                var _val = Holder.Get<uint>(188, 2, 10);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 188, 2);
                GC.KeepAlive(this);
            }
        }
        public virtual KpsnIntegrationSettings KpsnIntegrationSettings
        {
            get
            {
                // Occupies 160 to 184, the 24 bytes of KpsnIntegrationSettings Size. It fills the
                // space between UrlAdvisorSettings and UseWargaming.
                var _val = Holder.GetStruct<KpsnIntegrationSettings>(160, 24, 11);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                KpsnIntegrationSettings.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Typed as uint rather than bool, so callers get the raw 4-byte value instead of a
        /// true/false flag.
        /// </summary>
        public virtual uint DisablePwaStatistics
        {
            get
            {
                var _val = Holder.Get<uint>(192, 4, 12);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 192, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseFakeShops
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(196, 4, 13);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 196, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual bool UseFakeShopsCbrf
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // This last field ends at 204; the 208-byte Size leaves 4 trailing bytes.
                var _val = Holder.Get<bool>(200, 4, 14);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 200, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
