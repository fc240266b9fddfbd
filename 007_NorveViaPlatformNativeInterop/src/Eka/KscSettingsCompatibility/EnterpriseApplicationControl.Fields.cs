// The EnterpriseApplicationControl criterion properties that the wrappers' Equals in
// ksc_settings_compatibility.cs and their callers (the application control criteria of the settings
// pages) read and set, on the pattern of the properties that file holds; the enums with the members
// those callers name, in the order of the settings pages' own mirrors (CriterionRecordType,
// CriterionStorageType, CompareOperation). The layout of the native records is inferred from the
// callers: each starts with the field that ksc_settings_compatibility.cs reads at offset zero, then the
// fields follow in the order Equals reads them; 16 bytes a vector. The real offsets and enum values are
// not known.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace ksc_settings_compatibility.EnterpriseApplicationControl
{
    public unsafe partial struct FileVersion
    {
        public int Major;
        public uint Minor;
        public uint Revision;
        public uint Build;
        public NativeLayouts.types.NativeTextBuffer Suffix;
        public NativeLayouts.types.NativeTextBuffer RawValue;
    }

    public unsafe partial struct CriterionFileInfo
    {
        public byte UseFileName;
        public NativeLayouts.types.NativeTextBuffer FileName;
        public byte UseFileVersion;
        public FileVersion FileVersion;
        public uint FileVersionOperation;
        public byte UseProductName;
        public NativeLayouts.types.NativeTextBuffer ProductName;
        public byte UseProductVersion;
        public FileVersion ProductVersion;
        public uint ProductVersionOperation;
        public byte UseVendor;
        public NativeLayouts.types.NativeTextBuffer Vendor;
        public byte UseCertificateThumbprint;
        public NativeLayouts.types.NativeTextBuffer CertificateThumbprint;
        public byte UseCertificatePublicKey;
        public NativeLayouts.types.NativeTextBuffer CertificatePublicKey;
        public byte UseCertificateIssuer;
        public NativeLayouts.types.NativeTextBuffer CertificateIssuer;
        public byte UseCertificateSerial;
        public NativeLayouts.types.NativeTextBuffer CertificateSerial;
        public byte UseCertificateSubject;
        public NativeLayouts.types.NativeTextBuffer CertificateSubject;
    }

    public unsafe partial struct Criterion
    {
        public int InclusionType;
        public uint CriterionType;
        public CriterionFileInfo FileInfo;
        public NativeLayouts.types.NativeTextBuffer FullName;
        public NativeLayouts.types.NativeTextBuffer FileHash;
        public NativeLayouts.types.NativeTextBuffer KlCategory;
        public uint StorageType;
        public NativeLayouts.types.NativeTextBuffer SampleFilePath;
    }

    public unsafe partial struct CustomCategory
    {
        public NativeLayouts.types.NativeCharBuffer Uid;
        public NativeLayouts.types.NativeTextBuffer Name;
        public NativeLayouts.types.NativeTextBuffer Description;
        public fixed byte Criteria[16];
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    public enum CriterionType : uint
    {
        PeFileAttributesConjunction,
        FullName,
        Hash,
        KlCategory,
        StorageType,
        // The other spellings that the settings pages use for the same two kinds: the page that
        // builds a criterion and the factory that reads it back must meet on one value.
        FileInfo = PeFileAttributesConjunction,
        KLCategory = KlCategory,
        // Kinds the Kes criteria pages name that the code gives no native value for: they take the
        // next free ones.
        Directory = StorageType + 1,
        Folder,
        Path,
        File,
        ActiveX,
        KLHash
    }

    public enum StorageType : uint
    {
        Any,
        RemovableDrive,
        Recycle
    }

    public enum SoftwareVersionOperation : uint
    {
        Equal,
        NotEqual,
        Like,
        Contains,
        StartsWith,
        EndsWith,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual
    }

    public partial class FileVersion
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public FileVersion()
            : this(NativePragueStruct.Create(1564141160U))
        {
        }

        public unsafe uint Minor
        {
            get
            {
                uint result = ToNativePointer()->Minor;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->Minor = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Revision
        {
            get
            {
                uint result = ToNativePointer()->Revision;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->Revision = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Build
        {
            get
            {
                uint result = ToNativePointer()->Build;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->Build = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe string Suffix
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->Suffix));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->Suffix, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string RawValue
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->RawValue));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->RawValue, value);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class CriterionFileInfo
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public CriterionFileInfo()
            : this(NativePragueStruct.Create(3640253147U))
        {
        }

        public unsafe string FileName
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->FileName));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->FileName, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseFileVersion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseFileVersion != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseFileVersion = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe FileVersion FileVersion
        {
            get
            {
                FileVersion result = new FileVersion(m_holder, &ToNativePointer()->FileVersion);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Copies the given version's fields into this record; later changes to value do
                // not reach it.
                FileVersion target = FileVersion;
                target.Major = value.Major;
                target.Minor = value.Minor;
                target.Revision = value.Revision;
                target.Build = value.Build;
                target.Suffix = value.Suffix;
                target.RawValue = value.RawValue;
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe SoftwareVersionOperation FileVersionOperation
        {
            get
            {
                SoftwareVersionOperation result = (SoftwareVersionOperation)ToNativePointer()->FileVersionOperation;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->FileVersionOperation = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseProductName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseProductName != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseProductName = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe string ProductName
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->ProductName));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->ProductName, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseProductVersion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseProductVersion != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseProductVersion = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe FileVersion ProductVersion
        {
            get
            {
                FileVersion result = new FileVersion(m_holder, &ToNativePointer()->ProductVersion);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Copies the given version's fields into this record; later changes to value do
                // not reach it.
                FileVersion target = ProductVersion;
                target.Major = value.Major;
                target.Minor = value.Minor;
                target.Revision = value.Revision;
                target.Build = value.Build;
                target.Suffix = value.Suffix;
                target.RawValue = value.RawValue;
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public unsafe SoftwareVersionOperation ProductVersionOperation
        {
            get
            {
                SoftwareVersionOperation result = (SoftwareVersionOperation)ToNativePointer()->ProductVersionOperation;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->ProductVersionOperation = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseVendor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseVendor != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseVendor = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe string Vendor
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->Vendor));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->Vendor, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseCertificateThumbprint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseCertificateThumbprint != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseCertificateThumbprint = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe string CertificateThumbprint
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->CertificateThumbprint));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->CertificateThumbprint, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseCertificatePublicKey
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseCertificatePublicKey != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseCertificatePublicKey = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe string CertificatePublicKey
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->CertificatePublicKey));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->CertificatePublicKey, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseCertificateIssuer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseCertificateIssuer != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseCertificateIssuer = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe string CertificateIssuer
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->CertificateIssuer));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->CertificateIssuer, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseCertificateSerial
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseCertificateSerial != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseCertificateSerial = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe string CertificateSerial
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->CertificateSerial));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->CertificateSerial, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool UseCertificateSubject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ToNativePointer()->UseCertificateSubject != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ToNativePointer()->UseCertificateSubject = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe string CertificateSubject
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->CertificateSubject));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->CertificateSubject, value);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class Criterion
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public Criterion()
            : this(NativePragueStruct.Create(1118863111U))
        {
        }

        public unsafe CriterionType CriterionType
        {
            get
            {
                CriterionType result = (CriterionType)ToNativePointer()->CriterionType;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->CriterionType = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe CriterionFileInfo FileInfo
        {
            get
            {
                CriterionFileInfo result = new CriterionFileInfo(m_holder, &ToNativePointer()->FileInfo);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string FullName
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->FullName));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->FullName, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string FileHash
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->FileHash));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->FileHash, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string KlCategory
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->KlCategory));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->KlCategory, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe StorageType StorageType
        {
            get
            {
                StorageType result = (StorageType)ToNativePointer()->StorageType;
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->StorageType = (uint)value;
                GC.KeepAlive(this);
            }
        }

        public unsafe string SampleFilePath
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->SampleFilePath));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->SampleFilePath, value);
                GC.KeepAlive(this);
            }
        }
    }

    public partial class CustomCategory
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public CustomCategory()
            : this(NativePragueStruct.Create(2784238516U))
        {
        }

        public unsafe string Name
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->Name));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->Name, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string Description
        {
            get
            {
                string result = new string(Module1.ReadNativeTextChars(&ToNativePointer()->Description));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText(&ToNativePointer()->Description, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<Criterion> Criteria
        {
            get
            {
                IList<Criterion> result = new CriterionList(new StructHolderFieldReference(m_holder, ToNativePointer()->Criteria));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>
    /// The native vector of a custom category's criteria.
    /// </summary>
    internal class CriterionList : VectorWrapperBase<Criterion>
    {
        public CriterionList(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(Criterion item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Criterion item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    /// <summary>
    /// The native vector of the custom categories of a policy value.
    /// </summary>
    internal class CustomCategoryList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CustomCategory>
    {
        public CustomCategoryList(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CustomCategory item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CustomCategory item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }
}
