using System;

namespace NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2
{
    // The state and reason fields that the licence records' Equals and their callers read. Each is a
    // 4-byte enum; the offsets are those left free ahead of the fields the records' own files read.
    // The public constructors make a new native record (EkaStruct()), as the licence factories'
    // new() constraints and object initializers want.

    public unsafe partial class LicenseInfo
    {
        public LicenseInfo()
        {
        }

        // The two modes stand ahead of licenseObjectInfo (offset 8).
        public TrafficMode TrafficMode
        {
            get => (TrafficMode)ReadUInt32(0);
            set => WriteUInt32(0, (uint)value);
        }

        public LicenseMode LicenseMode
        {
            get => (LicenseMode)ReadUInt32(4);
            set => WriteUInt32(4, (uint)value);
        }

        private uint ReadUInt32(int offset)
        {
            uint value = *(uint*)((byte*)m_holder.GetValue() + offset);
            GC.KeepAlive(this);
            return value;
        }

        private void WriteUInt32(int offset, uint value)
        {
            *(uint*)((byte*)m_holder.GetValue() + offset) = value;
            GC.KeepAlive(this);
        }
    }

    public unsafe partial class CommercialModeInfo
    {
        public CommercialModeInfo()
        {
        }

        // The dates start at 8.
        public CommercialLicenseState LicenseState
        {
            get
            {
                uint value = *(uint*)m_holder.GetValue();
                GC.KeepAlive(this);
                return (CommercialLicenseState)value;
            }
        }
    }

    public unsafe partial class TrialModeInfo
    {
        public TrialModeInfo()
        {
        }

        public TrialLicenseState LicenseState
        {
            get
            {
                uint value = *(uint*)m_holder.GetValue();
                GC.KeepAlive(this);
                return (TrialLicenseState)value;
            }
        }
    }

    public unsafe partial class SubscriptionModeInfo
    {
        public SubscriptionModeInfo()
        {
        }

        public SubscriptionLicenseState LicenseState
        {
            get
            {
                uint value = *(uint*)m_holder.GetValue();
                GC.KeepAlive(this);
                return (SubscriptionLicenseState)value;
            }
        }

        // Between the grace-period date (56 to 64) and the optional end date (72).
        public SubscriptionAutorenewState AutoRenewState
        {
            get
            {
                uint value = *(uint*)((byte*)m_holder.GetValue() + 64);
                GC.KeepAlive(this);
                return (SubscriptionAutorenewState)value;
            }
        }
    }

    public unsafe partial class FreeModeInfo
    {
        public FreeModeInfo()
        {
        }

        // The flags start at 4.
        public FreeModeReason FreeModeReason
        {
            get
            {
                uint value = *(uint*)m_holder.GetValue();
                GC.KeepAlive(this);
                return (FreeModeReason)value;
            }
        }
    }

    public unsafe partial class NoLicenseModeInfo
    {
        public NoLicenseModeInfo()
        {
        }

        // The optional provider starts at 4.
        public NoLicenseModeReason Reason
        {
            get
            {
                uint value = *(uint*)m_holder.GetValue();
                GC.KeepAlive(this);
                return (NoLicenseModeReason)value;
            }
        }
    }

    public unsafe partial class UnavailableLicenseModeInfo
    {
        public UnavailableLicenseModeInfo()
        {
        }

        public UnavailableLicenseModeReason Reason
        {
            get
            {
                uint value = *(uint*)m_holder.GetValue();
                GC.KeepAlive(this);
                return (UnavailableLicenseModeReason)value;
            }
        }
    }
}
