using System;
using System.Linq;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.Concurrent;
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.machine;
using NativeLayouts.connectorx;
using NativeLayouts.connectorx.managedSerializers;
using NativeLayouts.types;
using NativeLayouts.DesktopApexWrapper;
using NativeLayouts;
using System.ComponentModel.Design;
using performance_tools;
using NativeLayouts.embeded.NativeCore;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools {
    ///<summary>
    /// Structure for keeping UserNotificationSettings
    ///</summary>
    [NativeStructInfo(Id = 3661775297)]
    public class UserNotificationSettings : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal UserNotificationSettings(IStructHolder holder)
            : base(holder, 3661775297) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe UserNotificationSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3661775297) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe UserNotificationSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected UserNotificationSettings(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.UserNotificationSettings* GetNativePointer() {
            // Unchecked cast. The holder must own the UserNotificationSettings layout.
            return (performance_tools.UserNotificationSettings*)GetNativeValue();
        }

        /// <summary>
        /// Is automatic performance scan enabled or not
        /// </summary>
        public unsafe bool IsAutoPerfScanEnabled {
            // Reads one bool from the start of the native record. A bool read from memory treats
            // any nonzero byte as true.
            get {
                bool result = *(bool*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // Writes the flag straight into native memory that the holder shares.
            set {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }

            // The class is not partial and not sealed. Subclasses still pass this as-cast and are
            // compared on the flag alone.
            UserNotificationSettings? other = obj as UserNotificationSettings;
            if (other == null) {
                return false;
            }

            // The only field compared is the single flag.
            bool result =
            IsAutoPerfScanEnabled == other.IsAutoPerfScanEnabled;
            // Keeps both wrappers alive until the flag has been read from native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }

        ///<summary>
        /// A new native record, as the UserNotificationSettings settings controller starts from.
        ///</summary>
        public UserNotificationSettings()
            : this(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3661775297)) {
        }
    }

    ///<summary>
    /// Structure for keeping QuickStartupNotificationSettings
    ///</summary>
    [NativeStructInfo(Id = 1064149791)]
    public class QuickStartupNotificationSettings : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal QuickStartupNotificationSettings(IStructHolder holder)
            : base(holder, 1064149791) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe QuickStartupNotificationSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1064149791) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe QuickStartupNotificationSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected QuickStartupNotificationSettings(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.QuickStartupNotificationSettings* GetNativePointer() {
            // Unchecked cast. The holder must own the QuickStartupNotificationSettings layout.
            return (performance_tools.QuickStartupNotificationSettings*)GetNativeValue();
        }

        /// <summary>
        /// Is automatic quick startup scan enabled or not
        /// </summary>
        public unsafe bool IsAutoScanEnabled {
            // Reads one bool from the start of the native record.
            get {
                bool result = *(bool*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // The write goes straight into native memory and is visible through every wrapper over
            // this record.
            set {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }

            // Objects of unrelated types compare as unequal.
            QuickStartupNotificationSettings? other = obj as QuickStartupNotificationSettings;
            if (other == null) {
                return false;
            }

            // Equality depends on this one flag only.
            bool result =
            IsAutoScanEnabled == other.IsAutoScanEnabled;
            // Keeps both wrappers alive until the native read has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }

        ///<summary>
        /// A new native record, as the QuickStartupNotificationSettings settings controller starts from.
        ///</summary>
        public QuickStartupNotificationSettings()
            : this(NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1064149791)) {
        }
    }

    ///<summary>
    /// Structure for keeping DiskSpaceNotificationSettings
    ///</summary>
    [NativeStructInfo(Id = 1828884769)]
    public partial class DiskSpaceNotificationSettings : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal DiskSpaceNotificationSettings(IStructHolder holder)
            : base(holder, 1828884769) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe DiskSpaceNotificationSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1828884769) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe DiskSpaceNotificationSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected DiskSpaceNotificationSettings(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.DiskSpaceNotificationSettings* GetNativePointer() {
            // Unchecked cast. The holder must own the DiskSpaceNotificationSettings layout.
            return (performance_tools.DiskSpaceNotificationSettings*)GetNativeValue();
        }

        /// <summary>
        /// Is automatic large files scan enabled or not
        /// </summary>
        public unsafe bool IsLargeFilesAutoScanEnabled {
            // Reads one bool from the start of the native record.
            get {
                bool result = *(bool*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // Writes the flag into shared native memory.
            set {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }

            // Objects of other types compare as unequal.
            DiskSpaceNotificationSettings? other = obj as DiskSpaceNotificationSettings;
            if (other == null) {
                return false;
            }

            // Both the large-files flag and the duplicate-files flag must match.
            bool result =
            IsLargeFilesAutoScanEnabled == other.IsLargeFilesAutoScanEnabled &&
            IsDuplicateFilesAutoScanEnabled == other.IsDuplicateFilesAutoScanEnabled;
            // Keeps both wrappers alive until both flags have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }

    ///<summary>
    /// Structure for keeping ShellLinkInfo
    ///</summary>
    [NativeStructInfo(Id = 2408633617)]
    public partial class ShellLinkInfo : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal ShellLinkInfo(IStructHolder holder)
            : base(holder, 2408633617) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe ShellLinkInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2408633617) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe ShellLinkInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected ShellLinkInfo(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.ShellLinkInfo* GetNativePointer() {
            // Unchecked cast. The holder must own the ShellLinkInfo layout.
            return (performance_tools.ShellLinkInfo*)GetNativeValue();
        }

        /// <summary>
        /// Read-only. Each get builds a new managed string from the native character buffer, so
        /// later changes in native memory do not reach strings already returned.
        /// </summary>
        public unsafe string Path {
            get {
                // The buffer is read through NativeCharBuffer, and the copy is made before
                // KeepAlive so that the native memory stays valid while it is read.
                string result = new string(ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }

            // Objects of other types compare as unequal.
            ShellLinkInfo? other = obj as ShellLinkInfo;
            if (other == null) {
                return false;
            }

            // Path and Arguments are compared as ordinal, case-sensitive strings. Each Path read
            // makes a fresh copy from native memory.
            bool result =
            Path == other.Path &&
            Arguments == other.Arguments;
            // Keeps both wrappers alive until both strings have been copied.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }

    ///<summary>
    /// Structure for keeping StartupItemsUpdateData
    ///</summary>
    [NativeStructInfo(Id = 1163469769)]
    public partial class StartupItemsUpdateData : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal StartupItemsUpdateData(IStructHolder holder)
            : base(holder, 1163469769) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe StartupItemsUpdateData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1163469769) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe StartupItemsUpdateData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected StartupItemsUpdateData(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.StartupItemsUpdateData* GetNativePointer() {
            // Unchecked cast. The holder must own the StartupItemsUpdateData layout.
            return (performance_tools.StartupItemsUpdateData*)GetNativeValue();
        }

        /// <summary>
        /// The count is a signed int. Nothing here blocks negative values.
        /// </summary>
        public unsafe int EnabledCount {
            get {
                // Reads the int from the start of the native record.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // The write goes straight into native memory. DisabledCount is not adjusted to match.
            set {
                *(int*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }

            // Objects of other types compare as unequal.
            StartupItemsUpdateData? other = obj as StartupItemsUpdateData;
            if (other == null) {
                return false;
            }

            // Both counts must match. The same total split differently between enabled and
            // disabled is unequal.
            bool result =
            EnabledCount == other.EnabledCount &&
            DisabledCount == other.DisabledCount;
            // Keeps both wrappers alive until both counts have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }

    ///<summary>
    /// Structure for keeping RemovedFromCategoryInfo
    ///</summary>
    [NativeStructInfo(Id = 3431134869)]
    public partial class RemovedFromCategoryInfo : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal RemovedFromCategoryInfo(IStructHolder holder)
            : base(holder, 3431134869) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe RemovedFromCategoryInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3431134869) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe RemovedFromCategoryInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected RemovedFromCategoryInfo(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.RemovedFromCategoryInfo* GetNativePointer() {
            // Unchecked cast. The holder must own the RemovedFromCategoryInfo layout.
            return (performance_tools.RemovedFromCategoryInfo*)GetNativeValue();
        }

        /// <summary>
        /// The count is a signed int read from the start of the native record. Nothing here rejects
        /// negative values.
        /// </summary>
        public unsafe int RemovedFiles {
            get {
                // The native read finishes before KeepAlive releases the wrapper.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // Writes into native memory that the holder shares.
            set {
                *(int*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }

            // Objects of other types compare as unequal.
            RemovedFromCategoryInfo? other = obj as RemovedFromCategoryInfo;
            if (other == null) {
                return false;
            }

            // CategoryName is compared as an ordinal, case-sensitive string, so category names
            // that differ only in case are different.
            bool result =
            RemovedFiles == other.RemovedFiles &&
            CategoryName == other.CategoryName;
            // Keeps both wrappers alive until the count and the name have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }

    ///<summary>
    /// Structure for keeping RemovedFilesData
    ///</summary>
    [NativeStructInfo(Id = 3080626438)]
    public partial class RemovedFilesData : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal RemovedFilesData(IStructHolder holder)
            : base(holder, 3080626438) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe RemovedFilesData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3080626438) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe RemovedFilesData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected RemovedFilesData(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.RemovedFilesData* GetNativePointer() {
            // Unchecked cast. The holder must own the RemovedFilesData layout.
            return (performance_tools.RemovedFilesData*)GetNativeValue();
        }

        /// <summary>
        /// Each get returns a new collection over the native field rather than a managed copy. The
        /// elements reflect the native memory whenever they are read.
        /// </summary>
        public unsafe IList<RemovedFromCategoryInfo> RemovedByCategoryInfo {
            get {
                // The field address is taken from the record that this wrapper's holder owns.
                void *pv = GetNativeValue();
                // StructHolderFieldReference ties the collection to m_holder, so the collection
                // can keep the holder alive after this wrapper goes away.
                var result = new RemovedFromCategoryInfoCollection(new StructHolderFieldReference(m_holder, pv));
                // Keeps this wrapper alive until the collection has taken its reference to the
                // holder.
                GC.KeepAlive(this);

                return result;
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal.
            if (obj == null) {
                return false;
            }

            // Objects of other types compare as unequal.
            RemovedFilesData? other = obj as RemovedFilesData;
            if (other == null) {
                return false;
            }

            // The category list is compared element by element in order, using each
            // RemovedFromCategoryInfo's own Equals. The same categories in another order are
            // unequal, and two empty lists match.
            bool result =
            RemovedByCategoryInfo.SequenceEqual(other.RemovedByCategoryInfo) &&
            ToRecycleBin == other.ToRecycleBin &&
            IsAllFilesSelected == other.IsAllFilesSelected &&
            FilesCount == other.FilesCount;
            // Keeps both records alive while their category collections and fields are read from
            // native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }
}
