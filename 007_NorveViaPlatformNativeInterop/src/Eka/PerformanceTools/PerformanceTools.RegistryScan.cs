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


namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan {
    ///<summary>
    /// Structure for keeping RegistryProblem
    ///</summary>
    [NativeStructInfo(Id = 1402102764)]
    public partial class RegistryProblem : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal RegistryProblem(IStructHolder holder)
            : base(holder, 1402102764) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe RegistryProblem(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1402102764) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe RegistryProblem(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected RegistryProblem(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.registry_scan.RegistryProblem* GetNativePointer() {
            // Unchecked cast to the registry_scan layout. The holder must have been built for
            // RegistryProblem.
            return (performance_tools.registry_scan.RegistryProblem*)GetNativeValue();
        }

        /// <summary>
        /// Problem's id
        /// </summary>
        public unsafe uint ProblemId {
            // Reads the problem id from the start of the native record.
            get {
                uint result = *(uint*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // Writes into shared native memory. Changing the id changes how Equals matches this
            // problem against others.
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
            RegistryProblem? other = obj as RegistryProblem;
            if (other == null) {
                return false;
            }

            // IsMarked is part of equality, so marking or unmarking a problem makes it unequal to
            // a copy taken before. RegistryKey and RegistryValue are compared as ordinal,
            // case-sensitive strings.
            bool result =
            ProblemId == other.ProblemId &&
            ProblemType == other.ProblemType &&
            HKey == other.HKey &&
            RegistryKey == other.RegistryKey &&
            RegistryValue == other.RegistryValue &&
            IsMarked == other.IsMarked;
            // Keeps both wrappers alive until every native field has been read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }

    ///<summary>
    /// Structure for keeping RegistryScanTaskStatistics
    ///</summary>
    [NativeStructInfo(Id = 3696922239)]
    public partial class RegistryScanTaskStatistics : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal RegistryScanTaskStatistics(IStructHolder holder)
            : base(holder, 3696922239) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe RegistryScanTaskStatistics(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3696922239) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe RegistryScanTaskStatistics(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected RegistryScanTaskStatistics(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.registry_scan.RegistryScanTaskStatistics* GetNativePointer() {
            // Unchecked cast. The holder must own a RegistryScanTaskStatistics layout.
            return (performance_tools.registry_scan.RegistryScanTaskStatistics*)GetNativeValue();
        }

        /// <summary>
        /// Progress position as a uint read from native memory. Nothing here ties it to Total, so
        /// it is not checked to be at most Total.
        /// </summary>
        public unsafe uint Current {
            get {
                // Reads from the start of the record. The wrapper is kept alive until the read has
                // finished.
                uint result = *(uint*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            // The write lands in shared native memory at once.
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
            RegistryScanTaskStatistics? other = obj as RegistryScanTaskStatistics;
            if (other == null) {
                return false;
            }

            // ProgressText takes part in equality, so two snapshots with the same Current and
            // Total but different text are unequal.
            bool result =
            Current == other.Current &&
            Total == other.Total &&
            ProgressText == other.ProgressText;
            // Keeps both wrappers alive until all of their native reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }

    ///<summary>
    /// Structure for keeping RegistryScanTaskSettings
    ///</summary>
    [NativeStructInfo(Id = 804143307)]
    public partial class RegistryScanTaskSettings : EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct {
        ///<summary>
        /// Constructor for internal usage
        ///</summary>
        internal RegistryScanTaskSettings(IStructHolder holder)
            : base(holder, 804143307) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        internal unsafe RegistryScanTaskSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 804143307) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected unsafe RegistryScanTaskSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) {
        }

        ///<summary>
        /// Constructor for internal usage
        /// Please, do not use it unless you are 100% sure that it's "OK"
        ///</summary>
        protected RegistryScanTaskSettings(IStructHolder holder, uint id)
            : base(holder, id) {
        }

        ///<summary>
        /// Get pointer to native structure for internal usage
        ///</summary>
        internal unsafe performance_tools.registry_scan.RegistryScanTaskSettings* GetNativePointer() {
            // Unchecked cast. The holder must have been created for RegistryScanTaskSettings.
            return (performance_tools.registry_scan.RegistryScanTaskSettings*)GetNativeValue();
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
            RegistryScanTaskSettings? other = obj as RegistryScanTaskSettings;
            if (other == null) {
                return false;
            }

            // ExecutionMode is the only field compared, so two settings objects that agree on it
            // are equal.
            bool result =
            ExecutionMode == other.ExecutionMode;
            // Keeps both wrappers alive until ExecutionMode has been read from native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);

            return result;
        }
    }
}
