// The version parts that SoftwareVersion's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public partial class SoftwareVersion
    {
        public unsafe string VersionSuffix
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint VersionMajor
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 64);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 64) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint VersionMinor
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 68);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 68) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint VersionRevision
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 72);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 72) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint VersionBuild
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 76);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 76) = value;
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that ExecutableMetaInfo's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public partial class ExecutableMetaInfo
    {
        public unsafe string ProductName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Vendor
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
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.SoftwareVersion FileVersion
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Product.SoftwareVersion(m_holder, (byte*)GetNativeValue() + 96);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.SoftwareVersion ProductVersion
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Product.SoftwareVersion(m_holder, (byte*)GetNativeValue() + 160);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe string CertificateThumbprint
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 224)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 224), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string CertificatePublicKey
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 256)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 256), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string CertificateIssuer
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 288)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 288), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string CertificateSerial
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 320)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 320), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string CertificateSubject
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 352)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 352), value);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}

// The fields that AppCategory's Equals compares after Name.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public partial class AppCategory
    {
        public unsafe string Description
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        // A text: the Kes application-control pages and the activity page show and compare it as
        // the category's string id.
        public unsafe string Id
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

// The fields that ExecutableInfo's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 0, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public partial class ExecutableInfo
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.Product.ExecutableMetaInfo MetaInfo
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Product.ExecutableMetaInfo(m_holder, (byte*)GetNativeValue() + 0);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe string FullName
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
        public unsafe string FolderPath
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string FileName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string FileHashMD5
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.AppCategory> KlCategories
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 192);
                var value = new global::NorveVia.Platform.NativeInterop.Details.AppCategoryList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe uint KlCategoryByKsn
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 216);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 216) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint SignatureTrustFlags
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 220);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 220) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.DateTime SignedTime
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 224));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe string SignatureDisplayName
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 232)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 232), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string CertificateOrganization
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 264)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 264), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.DateTime CertificateValidFrom
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 296));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.DateTime CertificateValidTo
        {
            get
            {
                var value = global::Module1.FromUnixSeconds(*(ulong*)((byte*)GetNativeValue() + 304));
                global::System.GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// A new native record of this struct, which the application control fills for a module.
        /// </summary>
        public ExecutableInfo()
        {
        }
    }
}

// The fields that AppCategoryTreeItem's Equals compares.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 0, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    public partial class AppCategoryTreeItem
    {
        public unsafe string Name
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
        public unsafe string Description
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value);
                global::System.GC.KeepAlive(this);
            }
        }
        // A text, as AppCategory.Id: the category tree page reads it as the category's string id.
        public unsafe string Id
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
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Product.AppCategoryTreeItem> Children
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 96);
                var value = new global::NorveVia.Platform.NativeInterop.Details.AppCategoryTreeItemList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
