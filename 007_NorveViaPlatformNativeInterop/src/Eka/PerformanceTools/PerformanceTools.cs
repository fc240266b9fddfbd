using System;
using System.Linq;
using System.Security;
using System.Windows;
using System.Windows.Controls;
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
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;

#nullable enable

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools {
    ///<summary>
    /// Structure for keeping LargeFilesScanTaskSettings
    ///</summary>
    [NativeStructInfo(Id = 332128338)]
    public partial class LargeFilesScanTaskSettings : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal LargeFilesScanTaskSettings(IStructHolder holder)
            : base(holder, 332128338) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe LargeFilesScanTaskSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 332128338) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe LargeFilesScanTaskSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected LargeFilesScanTaskSettings(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.LargeFilesScanTaskSettings* GetNativePointer() {
            // Reinterprets the base class's native value as the performance_tools layout. The cast
            // checks nothing, so the holder must have been built for this record id.
            return (performance_tools.LargeFilesScanTaskSettings*)GetNativeValue();
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal, so the field reads below never run against a missing
            // record.
            if (obj == null) {
                return false;
            }

            // The as-cast gives null for any object that is not this class or a subclass, so
            // records of other types are unequal.
            LargeFilesScanTaskSettings? other = obj as LargeFilesScanTaskSettings;
            if (other == null) {
                return false;
            }

            // Fields are compared in declaration order and the && chain stops at the first
            // mismatch. FoldersToScan is compared element by element in order, so the same folders
            // in another order, or with one folder repeated, make the settings unequal.
            bool result =
            ExecutionMode == other.ExecutionMode &&
            FoldersToScan.SequenceEqual(other.FoldersToScan) &&
            FileSizeLimit == other.FileSizeLimit &&
            Area == other.Area;
            // Keeps this wrapper reachable until every native field has been read. Otherwise the
            // collector could finalize it and release its native memory while the comparison is
            // still reading.
            GC.KeepAlive(this);
            // Keeps the other record reachable for the same reason. Its native fields were read
            // through the cast reference, and obj is the last managed use of it.
            GC.KeepAlive(obj);

            // True only when every listed field matched. Fields left out of the chain do not
            // affect equality.
            return result;
        }
    }

    ///<summary>
    /// Structure for keeping DuplicateFile
    ///</summary>
    [NativeStructInfo(Id = 146215425)]
    public partial class DuplicateFile : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal DuplicateFile(IStructHolder holder)
            : base(holder, 146215425) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe DuplicateFile(IStructHolder owner, void* pointer)
            : base(owner, pointer, 146215425) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe DuplicateFile(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected DuplicateFile(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.DuplicateFile* GetNativePointer() {
            // Unchecked reinterpretation of the native value. The holder must own a DuplicateFile
            // layout for the returned pointer to be valid.
            return (performance_tools.DuplicateFile*)GetNativeValue();
        }

        /// <summary>
        /// Id of file
        /// </summary>
        public unsafe uint Id {
            // Reads a uint straight from the start of the record's native memory. There is no
            // bounds or type check, so the layout alone decides what is read.
            get {
                // The dereference happens before KeepAlive, so the wrapper stays alive across the
                // unmanaged read.
                uint result = *(uint*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // Writes straight into native memory that the holder shares. Any other wrapper over
            // the same record sees the new value at once.
            set {
                *(uint*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="obj"/> parameter; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // A null argument is never equal to a record.
            if (obj == null) {
                return false;
            }

            // Objects of unrelated types turn into null here and compare as unequal.
            DuplicateFile? other = obj as DuplicateFile;
            if (other == null) {
                return false;
            }

            // Path is compared with the string == operator, which is an ordinal, case-sensitive
            // comparison of values. The same file spelled with different case therefore counts as
            // a different record.
            bool result =
            Id == other.Id &&
            Path == other.Path &&
            CreationDate == other.CreationDate;
            // Keeps both wrappers alive until all of their native fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }

    ///<summary>
    /// Structure for keeping DuplicateFilesGroup
    ///</summary>
    [NativeStructInfo(Id = 161313484)]
    public partial class DuplicateFilesGroup : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal DuplicateFilesGroup(IStructHolder holder)
            : base(holder, 161313484) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe DuplicateFilesGroup(IStructHolder owner, void* pointer)
            : base(owner, pointer, 161313484) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe DuplicateFilesGroup(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected DuplicateFilesGroup(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.DuplicateFilesGroup* GetNativePointer() {
            // Unchecked cast. The holder must have been created for the DuplicateFilesGroup
            // layout.
            return (performance_tools.DuplicateFilesGroup*)GetNativeValue();
        }

        /// <summary>
        /// Size
        /// </summary>
        public unsafe ulong Size {
            // Reads a 64-bit value, so sizes above 4 GiB are kept whole, for example 5368709120
            // for 5 GiB.
            get {
                // Reads eight bytes at the start of the native record. The layout must place a
                // 64-bit field there.
                ulong result = *(ulong*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // The write goes straight into native memory and is visible through every wrapper over
            // this record.
            set {
                *(ulong*)GetNativeValue() = value;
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

            // Objects of other types fail the cast and compare as unequal.
            DuplicateFilesGroup? other = obj as DuplicateFilesGroup;
            if (other == null) {
                return false;
            }

            // Hash and Files are both compared element by element in order. Two groups with the
            // same files listed in another order are unequal, and two empty Files lists match.
            bool result =
            Size == other.Size &&
            Hash.SequenceEqual(other.Hash) &&
            Type == other.Type &&
            Files.SequenceEqual(other.Files);
            // Both wrappers must outlive the native reads made by the comparison above.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }

    ///<summary>
    /// Structure for keeping TotalDuplicateFilesScanResult
    ///</summary>
    [NativeStructInfo(Id = 1114645531)]
    public partial class TotalDuplicateFilesScanResult : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal TotalDuplicateFilesScanResult(IStructHolder holder)
            : base(holder, 1114645531) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe TotalDuplicateFilesScanResult(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1114645531) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe TotalDuplicateFilesScanResult(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected TotalDuplicateFilesScanResult(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.TotalDuplicateFilesScanResult* GetNativePointer() {
            // Unchecked cast to the native scan-result layout. The holder's record id must match.
            return (performance_tools.TotalDuplicateFilesScanResult*)GetNativeValue();
        }

        /// <summary>
        /// Count of duplicates
        /// </summary>
        public unsafe uint DuplicatesCount {
            // Reads a uint from the start of the native record, so the count ranges from 0 to
            // 4294967295.
            get {
                uint result = *(uint*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // Writes into shared native memory. Nothing here checks the count against
            // DuplicateFilesCount or the size fields.
            set {
                *(uint*)GetNativeValue() = value;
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
            TotalDuplicateFilesScanResult? other = obj as TotalDuplicateFilesScanResult;
            if (other == null) {
                return false;
            }

            // Every count and per-category size must match exactly. The category sizes are
            // compared one by one rather than through their sum, so results with the same
            // TotalSize but a different split are unequal.
            bool result =
            DuplicatesCount == other.DuplicatesCount &&
            DuplicateFilesCount == other.DuplicateFilesCount &&
            TotalSize == other.TotalSize &&
            VideoTotalSize == other.VideoTotalSize &&
            AudioTotalSize == other.AudioTotalSize &&
            ImagesTotalSize == other.ImagesTotalSize &&
            DocsTotalSize == other.DocsTotalSize &&
            OtherTotalSize == other.OtherTotalSize;
            // Keeps both wrappers alive until all eight native fields have been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }
}
