// The fields that the trusted-zone preset records' Equals read and Presets.cs does not hold, and the
// public Exclusions() the Kes exclusions presets page starts from. Offsets: Exclusions' lists at 16-byte
// steps (Links at 0 as Presets.cs reads it, then Groups 16, ExclusionsProperty 32, TrustedApps 48, paths
// 64, hashes 80, certificates 96), as the older Eka.Product.Preset.Exclusions lays out the same lists.
// The records' texts are 32-byte texts one after another in the order the code names them (the first
// at 0 as Presets.cs reads it), then Critical (one byte) and Type (4 bytes, at the next 4-byte
// boundary), as the older Eka.Product.Preset.AppControl* records lay them out; this generation's Sid
// is taken as a text after GroupId. All inferred: no file gives this generation's offsets. Type is this
// generation's RuleScope (the members of the older RuleType).
using System.Collections.Generic;

namespace NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets
{
    public partial class Group
    {
        public unsafe string Name
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 32))); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class Exclusion
    {
        public unsafe string GroupId
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 32))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe bool Critical
        {
            get { var value = *((byte*)GetNativeValue() + 64) != 0; global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class TrustedApp
    {
        public unsafe string GroupId
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 32))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe bool Critical
        {
            get { var value = *((byte*)GetNativeValue() + 64) != 0; global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class AppControlPath
    {
        public unsafe string Path
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 32))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string GroupId
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 64))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string Sid
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 96))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe bool Critical
        {
            get { var value = *((byte*)GetNativeValue() + 128) != 0; global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe RuleScope Type
        {
            get { var value = *(RuleScope*)((byte*)GetNativeValue() + 132); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class AppControlHash
    {
        public unsafe string Hash
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 32))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string GroupId
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 64))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string Sid
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 96))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe bool Critical
        {
            get { var value = *((byte*)GetNativeValue() + 128) != 0; global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe RuleScope Type
        {
            get { var value = *(RuleScope*)((byte*)GetNativeValue() + 132); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class AppControlCert
    {
        public unsafe string Thumbprint
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 32))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string Subject
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 64))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string GroupId
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 96))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe string Sid
        {
            get { var value = new string(global::Module1.ReadNativeChars((global::NativeCharBuffer*)((byte*)GetNativeValue() + 128))); global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe bool Critical
        {
            get { var value = *((byte*)GetNativeValue() + 160) != 0; global::System.GC.KeepAlive(this); return value; }
        }

        public unsafe RuleScope Type
        {
            get { var value = *(RuleScope*)((byte*)GetNativeValue() + 164); global::System.GC.KeepAlive(this); return value; }
        }
    }

    public partial class Exclusions
    {
        public Exclusions() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(681397653u))
        {
        }

        public unsafe IList<Group> Groups
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.GroupVector(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 16));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe IList<Exclusion> ExclusionsProperty
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.ExclusionVector(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe IList<TrustedApp> TrustedApps
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.TrustedAppVector(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 48));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe IList<AppControlPath> AppControlPaths
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.AppControlPathVector(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 64));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe IList<AppControlHash> AppControlHashs
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.AppControlHashVector(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 80));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe IList<AppControlCert> AppControlCerts
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Details.AppControlCertVector(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 96));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
