/*
 * Wraps native settings-compatibility records as EkaStruct objects that read and write native
 * memory in place. There is a numeric policy value, and policy values holding a category list, a
 * TestMode or a ModuleControlMode. Alongside them are the application-control records that
 * categories are built from. Scalar accessors dereference GetNativeValue at offset zero and call
 * GC.KeepAlive afterward, so the wrapper stays reachable during the raw access. Equals works by
 * content level by level: inner records are compared through their own Equals, lists through
 * SequenceEqual, and policy values also require matching Mandatory and Locked flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 1335540022)]
    public partial class NumericPolicyValue : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// As in every class here, the id given to the base matches the NativeStructInfo Id on the
        /// class.
        /// </summary>
        internal NumericPolicyValue(IStructHolder holder) : base(holder, 1335540022) { }
        internal unsafe NumericPolicyValue(IStructHolder owner, void* pointer) : base(owner, pointer, 1335540022) { }
        protected unsafe NumericPolicyValue(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected NumericPolicyValue(IStructHolder holder, uint id) : base(holder, id) { }
        /// <summary>
        /// The native record type name differs from the class name; the cast only reinterprets the
        /// address as that record.
        /// </summary>
        internal unsafe ksc_settings_compatibility.WideBlock* ToNativePointer()
        {
            return (ksc_settings_compatibility.WideBlock*)GetNativeValue();
        }
        /// <summary>
        /// Reads a long at offset zero as ulong, so a stored -1 reads as 18446744073709551615; the
        /// setter casts back in the default unchecked context. No offset is added, so Value must
        /// stay first in the native layout.
        /// </summary>
        public unsafe ulong Value { get { var __retVal = *(long*)GetNativeValue(); GC.KeepAlive(this); return (ulong)__retVal; } set { *(long*)GetNativeValue() = (long)value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as NumericPolicyValue;
            if (casted == null) return false;
            // Two policy values are equal only when the value and both flags match; equal values
            // with different Locked flags compare unequal.
            var __retVal = Value == casted.Value && Mandatory == casted.Mandatory && Locked == casted.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    [NativeStructInfo(Id = 1564141160)]
    public partial class FileVersion : EkaStruct, IUnknownStruct
    {
        internal FileVersion(IStructHolder holder) : base(holder, 1564141160) { }
        internal unsafe FileVersion(IStructHolder owner, void* pointer) : base(owner, pointer, 1564141160) { }
        protected unsafe FileVersion(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected FileVersion(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.FileVersion* ToNativePointer()
        {
            return (ksc_settings_compatibility.EnterpriseApplicationControl.FileVersion*)GetNativeValue();
        }
        /// <summary>
        /// Major sits at offset zero of the native version record; the int is reinterpreted as
        /// uint, so a negative stored value reads as a large unsigned number.
        /// </summary>
        public unsafe uint Major { get { var __retVal = *(int*)GetNativeValue(); GC.KeepAlive(this); return (uint)__retVal; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as FileVersion;
            if (casted == null) return false;
            // RawValue and Suffix are compared along with the four numeric parts, so versions with
            // identical numbers but a different RawValue are unequal.
            var __retVal = Major == casted.Major && Minor == casted.Minor && Revision == casted.Revision && Build == casted.Build && Suffix == casted.Suffix && RawValue == casted.RawValue;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }

    [NativeStructInfo(Id = 3640253147)]
    public partial class CriterionFileInfo : EkaStruct, IUnknownStruct
    {
        internal CriterionFileInfo(IStructHolder holder) : base(holder, 3640253147) { }
        internal unsafe CriterionFileInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 3640253147) { }
        protected unsafe CriterionFileInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected CriterionFileInfo(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.CriterionFileInfo* ToNativePointer()
        {
            return (ksc_settings_compatibility.EnterpriseApplicationControl.CriterionFileInfo*)GetNativeValue();
        }
        /// <summary>
        /// The getter treats any nonzero byte as true, so a native byte of 2 reads as true; the
        /// setter writes a C# bool into that byte.
        /// </summary>
        public unsafe bool UseFileName { [return: MarshalAs(UnmanagedType.U1)] get { var __retVal = *(byte*)GetNativeValue() != 0; GC.KeepAlive(this); return __retVal; } [param: MarshalAs(UnmanagedType.U1)] set { *(bool*)GetNativeValue() = value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as CriterionFileInfo;
            if (casted == null) return false;
            // Every value is compared regardless of its Use flag, so two records with UseFileName
            // false but different FileName values are still unequal. FileVersion and
            // ProductVersion are compared by calling Equals on this object's value; the other
            // fields use ==.
            var __retVal = UseFileName == casted.UseFileName && FileName == casted.FileName && UseFileVersion == casted.UseFileVersion && FileVersion.Equals(casted.FileVersion) && FileVersionOperation == casted.FileVersionOperation && UseProductName == casted.UseProductName && ProductName == casted.ProductName && UseProductVersion == casted.UseProductVersion && ProductVersion.Equals(casted.ProductVersion) && ProductVersionOperation == casted.ProductVersionOperation && UseVendor == casted.UseVendor && Vendor == casted.Vendor && UseCertificateThumbprint == casted.UseCertificateThumbprint && CertificateThumbprint == casted.CertificateThumbprint && UseCertificatePublicKey == casted.UseCertificatePublicKey && CertificatePublicKey == casted.CertificatePublicKey && UseCertificateIssuer == casted.UseCertificateIssuer && CertificateIssuer == casted.CertificateIssuer && UseCertificateSerial == casted.UseCertificateSerial && CertificateSerial == casted.CertificateSerial && UseCertificateSubject == casted.UseCertificateSubject && CertificateSubject == casted.CertificateSubject;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }

    [NativeStructInfo(Id = 1118863111)]
    public partial class Criterion : EkaStruct, IUnknownStruct
    {
        internal Criterion(IStructHolder holder) : base(holder, 1118863111) { }
        internal unsafe Criterion(IStructHolder owner, void* pointer) : base(owner, pointer, 1118863111) { }
        protected unsafe Criterion(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected Criterion(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.Criterion* ToNativePointer()
        {
            return (ksc_settings_compatibility.EnterpriseApplicationControl.Criterion*)GetNativeValue();
        }
        /// <summary>
        /// The native int is cast to InclusionType with no range check, so a number not defined in
        /// the enum comes through unchanged.
        /// </summary>
        public unsafe InclusionType InclusionType { get { var __retVal = *(int*)GetNativeValue(); GC.KeepAlive(this); return (InclusionType)__retVal; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as Criterion;
            if (casted == null) return false;
            // FileInfo is compared with Equals and the remaining fields with ==; evaluation stops
            // at the first mismatch.
            var __retVal = InclusionType == casted.InclusionType && CriterionType == casted.CriterionType && FileInfo.Equals(casted.FileInfo) && FullName == casted.FullName && FileHash == casted.FileHash && KlCategory == casted.KlCategory && StorageType == casted.StorageType && SampleFilePath == casted.SampleFilePath;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }

    [NativeStructInfo(Id = 2784238516)]
    public partial class CustomCategory : EkaStruct, IUnknownStruct
    {
        internal CustomCategory(IStructHolder holder) : base(holder, 2784238516) { }
        internal unsafe CustomCategory(IStructHolder owner, void* pointer) : base(owner, pointer, 2784238516) { }
        protected unsafe CustomCategory(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected CustomCategory(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.EnterpriseApplicationControl.CustomCategory* ToNativePointer()
        {
            return (ksc_settings_compatibility.EnterpriseApplicationControl.CustomCategory*)GetNativeValue();
        }
        /// <summary>
        /// Read-only here: each get builds a new managed string from the native character buffer at
        /// offset zero. Later native changes show up on the next read, and a string already
        /// returned is a copy that does not follow the native memory.
        /// </summary>
        public unsafe string Uid
        {
            get
            {
                var __retVal = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return __retVal;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as CustomCategory;
            if (casted == null) return false;
            // SequenceEqual requires the same count and the same order, checking each pair with
            // the default equality comparer; the same criteria in a different order make two
            // categories unequal.
            var __retVal = Uid == casted.Uid && Name == casted.Name && Description == casted.Description && Criteria.SequenceEqual(casted.Criteria);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 4287194856)]
    public partial class PolicyValueff8966e8 : EkaStruct, IUnknownStruct
    {
        internal PolicyValueff8966e8(IStructHolder holder) : base(holder, 4287194856) { }
        internal unsafe PolicyValueff8966e8(IStructHolder owner, void* pointer) : base(owner, pointer, 4287194856) { }
        protected unsafe PolicyValueff8966e8(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValueff8966e8(IStructHolder holder, uint id) : base(holder, id) { }
        /// <summary>
        /// SettingsRecord21 is the native record behind this policy value; the cast copies nothing.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SettingsRecord21* ToNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord21*)GetNativeValue();
        }
        /// <summary>
        /// Each get constructs a new CustomCategoryList over a StructHolderFieldReference built
        /// from this object's holder and the field's native address, so two reads return distinct
        /// list objects.
        /// </summary>
        public unsafe IList<CustomCategory> Value
        {
            get
            {
                var nativeValue = GetNativeValue();
                var __retVal = new CustomCategoryList(new StructHolderFieldReference(m_holder, nativeValue));
                GC.KeepAlive(this);
                return __retVal;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as PolicyValueff8966e8;
            if (casted == null) return false;
            // Both lists come fresh from the Value getter and are compared element by element in
            // order; Mandatory and Locked must then match as well.
            var __retVal = Value.SequenceEqual(casted.Value) && Mandatory == casted.Mandatory && Locked == casted.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }

    [NativeStructInfo(Id = 4269135757)]
    public partial class PolicyValuefe75d78d : EkaStruct, IUnknownStruct
    {
        internal PolicyValuefe75d78d(IStructHolder holder) : base(holder, 4269135757) { }
        internal unsafe PolicyValuefe75d78d(IStructHolder owner, void* pointer) : base(owner, pointer, 4269135757) { }
        protected unsafe PolicyValuefe75d78d(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValuefe75d78d(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.SmallBlock21* ToNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock21*)GetNativeValue();
        }
        /// <summary>
        /// The int at offset zero is cast to TestMode without validation; the setter stores the
        /// enum's underlying number.
        /// </summary>
        public unsafe TestMode Value { get { var __retVal = *(int*)GetNativeValue(); GC.KeepAlive(this); return (TestMode)__retVal; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as PolicyValuefe75d78d;
            if (casted == null) return false;
            var __retVal = Value == casted.Value && Mandatory == casted.Mandatory && Locked == casted.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }

    [NativeStructInfo(Id = 3815633867)]
    public partial class PolicyValuee36df3cb : EkaStruct, IUnknownStruct
    {
        internal PolicyValuee36df3cb(IStructHolder holder) : base(holder, 3815633867) { }
        internal unsafe PolicyValuee36df3cb(IStructHolder owner, void* pointer) : base(owner, pointer, 3815633867) { }
        protected unsafe PolicyValuee36df3cb(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValuee36df3cb(IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.SmallBlock20* ToNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock20*)GetNativeValue();
        }
        /// <summary>
        /// Same layout as the TestMode policy value: the int at offset zero is read as
        /// ModuleControlMode, with no range check.
        /// </summary>
        public unsafe ModuleControlMode Value { get { var __retVal = *(int*)GetNativeValue(); GC.KeepAlive(this); return (ModuleControlMode)__retVal; } set { *(int*)GetNativeValue() = (int)value; GC.KeepAlive(this); } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var casted = obj as PolicyValuee36df3cb;
            if (casted == null) return false;
            // Equality requires the same mode and the same Mandatory and Locked flags.
            var __retVal = Value == casted.Value && Mandatory == casted.Mandatory && Locked == casted.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __retVal;
        }
    }
}
