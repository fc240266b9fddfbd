// The fields that ThreatEventBase's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 0, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport
{
    public partial class ThreatEventBase
    {
        public unsafe string ObjectName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 0)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 0), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.DateTime Time
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 32));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe uint Result
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 40);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 40) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint ThreatType
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 44);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 44) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The threat name that ThreatEvent's Equals compares after the base fields.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport
{
    public partial class ThreatEvent
    {
        public unsafe string ThreatName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The remote address that RemoteThreatEvent's Equals compares after the base fields.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 64, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport
{
    public partial class RemoteThreatEvent
    {
        public unsafe string RemoteIpAddress
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The remote events that ThreatReport's Equals compares after the local ones.
// At offset 16, where the other copy of this record (ThreatReport.cs, left out: a repeat of this one) reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport
{
    public partial class ThreatReport
    {
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.ThreatReport.RemoteThreatEvent> RemoteThreatEvents
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 16);
                var value = new global::NorveVia.Platform.NativeInterop.Details.RemoteThreatEventList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The message type that RegistrationBalloon's Equals compares (the registration balloons' RegistrationMessageType, which RegistrationService sets).
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons
{
    public partial class RegistrationBalloon
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons.RegistrationMessageType MessageType
        {
            get
            {
                var value = (global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration.Balloons.RegistrationMessageType)(*(uint*)((byte*)GetNativeValue() + 8));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 8) = (uint)value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that SmuAgreementItem's Equals compares, at the offsets its other copy (Smu/SmuAgreementItem.cs)
// gives: PatchId (a 16-byte guid) at 0, Type at 16, Text at 20 and Accepted at 52.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Smu
{
    public partial class SmuAgreementItem
    {
        public unsafe AgreementType Type
        {
            get
            {
                AgreementType value = (AgreementType)(*(int*)((byte*)GetNativeValue() + 16));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(int*)((byte*)GetNativeValue() + 16) = (int)value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Text
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 20)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 20), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool Accepted
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 52);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 52) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that NetworkAccessBlockInformation's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 0, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product.Nsb
{
    public partial class NetworkAccessBlockInformation
    {
        public unsafe uint BlockType
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 0);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 0) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Ip
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 4)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 4), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint SessionId
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 36);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 36) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string HostName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string UserName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 72)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 72), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.DateTime BlockingStartTime
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 104));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.DateTime BlockingEndTime
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 112));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The port that ProxyEndpoint's Equals compares after the host.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class ProxyEndpoint
    {
        public unsafe ushort Port
        {
            get
            {
                ushort value = *(ushort*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(ushort*)((byte*)GetNativeValue() + 32) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The password bytes that ProxyCredentials' Equals compares after the user name.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class ProxyCredentials
    {
        public unsafe global::System.Collections.Generic.IList<byte> Password
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<byte>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that ProxyCredentialsRequest's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 0, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class ProxyCredentialsRequest
    {
        public unsafe uint RequestHint
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 0);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 0) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyEndpoint ProxyEndpoint
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyEndpoint(m_holder, (byte*)GetNativeValue() + 4);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyCredentials ProxyCredentials
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProxyCredentials(m_holder, (byte*)GetNativeValue() + 68);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
