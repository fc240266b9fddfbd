/*
 * Wraps several native product-description structs: version data, executable metadata, application
 * categories, executable info and a category tree. Each class follows the same pattern.
 * Constructors bind the wrapper to a holder or to a pointer inside an owner, GetNativeStruct
 * reinterprets GetNativeValue as the native layout, and properties either read and write that
 * memory directly or copy text out of it. Nested structs are exposed as wrappers over a field
 * inside the parent, as AppCategoriesTree does with Categories, and Equals compares nested values
 * through their own Equals or through SequenceEqual.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    using System;
    using System.Linq;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    /// <summary>
    /// Full SW version info
    /// </summary>
    [NativeStructInfo(Id = 0x1A0E_76FD)]
    public partial class SoftwareVersion : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to the holder with the same id as the NativeStructInfo attribute. The protected
        /// overloads below accept another id, so a derived type can reuse this wrapper for a
        /// different struct.
        /// </summary>
        internal SoftwareVersion(IStructHolder holder)
            : base(holder, 0x1A0E_76FD)
        {
        }

        /// <summary>
        /// Wraps memory at pointer that belongs to owner rather than to a holder of its own. This
        /// is the form a parent uses to expose a nested struct, as AppCategoriesTree.Categories
        /// does.
        /// </summary>
        internal unsafe SoftwareVersion(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x1A0E_76FD)
        {
        }

        protected unsafe SoftwareVersion(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected SoftwareVersion(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// This is a plain cast with no size or id check, so the pointer must really hold a
        /// product.SoftwareVersion.
        /// </summary>
        internal unsafe product.SoftwareVersion* GetNativeStruct()
        {
            return (product.SoftwareVersion*)GetNativeValue();
        }

        /// <summary>
        /// Raw version string
        /// </summary>
        public unsafe string VersionRaw
        {
            get
            {
                // Reads through ReadNativeChars rather than the text reader used for agreements,
                // and copies the characters into a new managed string. KeepAlive keeps the wrapper
                // reachable until the read completes.
                var text = new string(NativeModule.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>
        /// Two versions are equal only when the raw string, the suffix and the Major, Minor,
        /// Revision and Build parts all match. For example, the same four parts with different
        /// suffixes still compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as SoftwareVersion;
            if (other == null)
            {
                return false;
            }

            return VersionRaw == other.VersionRaw
                && VersionSuffix == other.VersionSuffix
                && VersionMajor == other.VersionMajor
                && VersionMinor == other.VersionMinor
                && VersionRevision == other.VersionRevision
                && VersionBuild == other.VersionBuild;
        }
    }

    [NativeStructInfo(Id = 0x9180_84AE)]
    public partial class ExecutableMetaInfo : EkaStruct, IUnknownStruct
    {
        internal ExecutableMetaInfo(IStructHolder holder)
            : base(holder, 0x9180_84AE)
        {
        }

        internal unsafe ExecutableMetaInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x9180_84AE)
        {
        }

        protected unsafe ExecutableMetaInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ExecutableMetaInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.ExecutableMetaInfo* GetNativeStruct()
        {
            return (product.ExecutableMetaInfo*)GetNativeValue();
        }

        /// <summary>
        /// Original file name, pass through VERSION_INFO
        /// </summary>
        public unsafe string OriginalFileName
        {
            get
            {
                var text = new string(NativeModule.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return text;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as ExecutableMetaInfo;
            if (other == null)
            {
                return false;
            }

            // FileVersion and ProductVersion are compared through their own Equals, so a
            // difference inside either one makes the whole metadata unequal. The remaining
            // members, including the certificate fields, use ==.
            return OriginalFileName == other.OriginalFileName
                && ProductName == other.ProductName
                && Vendor == other.Vendor
                && FileVersion.Equals(other.FileVersion)
                && ProductVersion.Equals(other.ProductVersion)
                && CertificateThumbprint == other.CertificateThumbprint
                && CertificatePublicKey == other.CertificatePublicKey
                && CertificateIssuer == other.CertificateIssuer
                && CertificateSerial == other.CertificateSerial
                && CertificateSubject == other.CertificateSubject;
        }
    }

    /// <summary>
    /// Категория, предоставленная ARK-ом
    /// </summary>
    [NativeStructInfo(Id = 0xF373_C6F4)]
    public partial class AppCategory : EkaStruct, IUnknownStruct
    {
        internal AppCategory(IStructHolder holder)
            : base(holder, 0xF373_C6F4)
        {
        }

        internal unsafe AppCategory(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0xF373_C6F4)
        {
        }

        protected unsafe AppCategory(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AppCategory(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.AppCategory* GetNativeStruct()
        {
            return (product.AppCategory*)GetNativeValue();
        }

        /// <summary>
        /// Имя категории
        /// </summary>
        public unsafe string Name
        {
            get
            {
                var text = new string(NativeModule.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return text;
            }
            set
            {
                // Writes the managed value into the same buffer the getter reads, via
                // Module1.WriteNativeChars, so a later get returns it. KeepAlive holds the wrapper
                // reachable until the write completes.
                global::Module1.WriteNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue(), value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as AppCategory;
            if (other == null)
            {
                return false;
            }

            // Name, Description and Id must all match, and the comparison stops at the first
            // mismatch.
            return Name == other.Name
                && Description == other.Description
                && Id == other.Id;
        }
    }

    /// <summary>
    /// Analog of product::executable_info
    /// </summary>
    [NativeStructInfo(Id = 0xB803_8C7E)]
    public partial class ExecutableInfo : EkaStruct, IUnknownStruct
    {
        internal ExecutableInfo(IStructHolder holder)
            : base(holder, 0xB803_8C7E)
        {
        }

        internal unsafe ExecutableInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0xB803_8C7E)
        {
        }

        protected unsafe ExecutableInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ExecutableInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.ExecutableInfo* GetNativeStruct()
        {
            return (product.ExecutableInfo*)GetNativeValue();
        }

        /// <summary>
        /// Reads and writes the native 64-bit field directly; the wrapper keeps no copy of its own.
        /// </summary>
        public unsafe ulong ModuleId
        {
            get => GetNativeStruct()->m_ModuleId;
            set => GetNativeStruct()->m_ModuleId = value;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ExecutableInfo;
            if (other == null)
            {
                return false;
            }

            // MetaInfo is compared through its own Equals and KlCategories with SequenceEqual. The
            // same categories in a different order, or a different count, therefore compare
            // unequal. The remaining members use ==.
            return ModuleId == other.ModuleId
                && MetaInfo.Equals(other.MetaInfo)
                && FullName == other.FullName
                && FolderPath == other.FolderPath
                && FileName == other.FileName
                && FileHashMD5 == other.FileHashMD5
                && KlCategories.SequenceEqual(other.KlCategories)
                && KlCategoryByKsn == other.KlCategoryByKsn
                && SignatureTrustFlags == other.SignatureTrustFlags
                && SignedTime == other.SignedTime
                && SignatureDisplayName == other.SignatureDisplayName
                && CertificateOrganization == other.CertificateOrganization
                && CertificateValidFrom == other.CertificateValidFrom
                && CertificateValidTo == other.CertificateValidTo;
        }
    }

    /// <summary>
    /// Древовидная структура категорий
    /// </summary>
    [NativeStructInfo(Id = 0x0EF1_355C)]
    public partial class AppCategoryTreeItem : EkaStruct, IUnknownStruct
    {
        internal AppCategoryTreeItem(IStructHolder holder)
            : base(holder, 0x0EF1_355C)
        {
        }

        internal unsafe AppCategoryTreeItem(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x0EF1_355C)
        {
        }

        protected unsafe AppCategoryTreeItem(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AppCategoryTreeItem(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.AppCategoryTreeItem* GetNativeStruct()
        {
            return (product.AppCategoryTreeItem*)GetNativeValue();
        }

        /// <summary>
        /// Доступна ли категория к выбору
        /// </summary>
        public unsafe bool BEnable
        {
            // This flag lives in native memory, so a change made through one wrapper is seen by
            // every wrapper over the same item.
            get => GetNativeStruct()->m_BEnable;
            set => GetNativeStruct()->m_BEnable = value;
        }

        public override bool Equals(object obj)
        {
            var other = obj as AppCategoryTreeItem;
            if (other == null)
            {
                return false;
            }

            // Children are compared in order with SequenceEqual, so two items whose children are
            // the same but listed in a different order are not equal.
            return BEnable == other.BEnable
                && Name == other.Name
                && Description == other.Description
                && Id == other.Id
                && Children.SequenceEqual(other.Children);
        }
    }

    /// <summary>
    /// Дерево категорий
    /// </summary>
    [NativeStructInfo(Id = 0x2041_93EA)]
    public partial class AppCategoriesTree : EkaStruct, IUnknownStruct
    {
        internal AppCategoriesTree(IStructHolder holder)
            : base(holder, 0x2041_93EA)
        {
        }

        internal unsafe AppCategoriesTree(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x2041_93EA)
        {
        }

        protected unsafe AppCategoriesTree(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AppCategoriesTree(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe product.AppCategoriesTree* GetNativeStruct()
        {
            return (product.AppCategoriesTree*)GetNativeValue();
        }

        /// <summary>
        /// Категории
        /// </summary>
        public unsafe AppCategoryTreeItem Categories
        {
            // Returns a new wrapper on each call that points at the m_Categories field inside this
            // struct and shares this object's holder. Writes through it change this tree directly,
            // and it is valid only as long as this tree's memory is.
            get
            {
                var nPtr = &GetNativeStruct()->m_Categories;
                return new AppCategoryTreeItem(m_holder, nPtr);
            }

            set
            {
                // Passes the given item's native data to CopyAppCategoryTreeItem to fill this
                // tree's field rather than storing the wrapper itself. A null value throws
                // NullReferenceException when NativeValue is read, and both objects are kept
                // reachable until the call returns.
                NativeModule.CopyAppCategoryTreeItem(&GetNativeStruct()->m_Categories, (product.AppCategoryTreeItem*)value.NativeValue);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as AppCategoriesTree;
            if (other == null)
            {
                return false;
            }

            // Equality of the tree is the equality of its root item, which compares its own
            // children in order.
            return Categories.Equals(other.Categories);
        }
    }
}
