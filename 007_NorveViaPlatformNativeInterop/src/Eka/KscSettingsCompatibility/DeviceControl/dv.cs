/*
 * Wraps native device-control and policy records as managed objects that read and write the
 * underlying memory in place. Each class passes its own fixed struct id to EkaStruct and is built
 * either from a holder alone or from an owner plus a raw pointer. Property getters read through
 * GetNativeValue, then wrap nested records, strings or collections, passing along the same
 * m_holder. Equals compares two wrappers field by field, so two separate native copies with equal
 * contents count as equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    using static Module1;

    [NativeStructInfo(
        Id = 3879883852u
    )]
    public partial class WirelessSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Casts the untyped native address to the typed layout without any check, so the result is
        /// meaningful only while the holder really stores a WirelessSettings record.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.WirelessSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.WirelessSettings*)GetNativeValue();
        }

        /// <summary>
        /// Passes the fixed struct id so the base class knows which native record type this wrapper
        /// represents.
        /// </summary>
        internal WirelessSettings(IStructHolder holder)
            : base(holder, 3879883852u)
        {
        }

        /// <summary>
        /// Wraps a record already located at pointer; nested-property getters elsewhere in this
        /// document use this two-argument form to wrap sub-records.
        /// </summary>
        internal unsafe WirelessSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3879883852u)
        {
        }

        /// <summary>
        /// Lets a derived class reuse this layout while supplying its own struct id instead of the
        /// fixed one.
        /// </summary>
        protected unsafe WirelessSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WirelessSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns a fresh wrapper on each read; nothing is cached, so changes made through one
        /// wrapper are seen through any other over the same address.
        /// </summary>
        public unsafe TrustedWirelessNetworkPolicyValue TrustedNetworks
        {
            get
            {
                // No offset is added, so the nested value starts at the same address as this
                // record and both wrappers alias one block of memory.
                var __ret = new TrustedWirelessNetworkPolicyValue(m_holder, (void*)((byte*)GetNativeValue()));
                // Keeps this wrapper reachable until the native read has finished, so the garbage
                // collector cannot reclaim it while the raw pointer is still in use.
                GC.KeepAlive(this);
                return __ret;
            }
        }

        /// <summary>
        /// Compares by content rather than by reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The as-cast yields null for unrelated types, so they return false, while an instance
            // of a derived class passes this check.
            if (obj as WirelessSettings == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as WirelessSettings;
            // The && chain short-circuits, so a mismatch in TrustedNetworks skips reading the
            // other two values; each nested value is compared by its own Equals.
            if (TrustedNetworks.Equals(other.TrustedNetworks) && TrustedNetworksExtended.Equals(other.TrustedNetworksExtended) && TrustedNetworksV3.Equals(other.TrustedNetworksV3))
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            // Keeps both wrappers alive until every native read in the comparison has completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }

    [NativeStructInfo(
        Id = 3046605369u
    )]
    public partial class Schedule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Returns the same address as GetNativeValue, typed as the native Schedule layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.Schedule* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.Schedule*)GetNativeValue();
        }

        /// <summary>
        /// Uses the fixed Schedule struct id; derived classes go through the protected overloads
        /// instead.
        /// </summary>
        internal Schedule(IStructHolder holder)
            : base(holder, 3046605369u)
        {
        }

        internal unsafe Schedule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3046605369u)
        {
        }

        protected unsafe Schedule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Schedule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Stored as a single byte at the start of the record rather than as a managed bool.
        /// </summary>
        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true; for example, a stored 2 yields true, and writing
                // that value back stores 1.
                var __ret = *(byte*)GetNativeValue() != 0;
                GC.KeepAlive(this);
                return __ret;
            }
            // Writes only 1 or 0, normalising the byte whatever it held before.
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                *(byte*)GetNativeValue() = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as Schedule == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as Schedule;
            // Name is compared with string ==, which is ordinal and by value, and Data with
            // SequenceEqual, so the elements must match in the same order and the lengths must be
            // equal.
            if (this.Enabled == other.Enabled && this.Id == other.Id && this.Name == other.Name && this.Data.SequenceEqual(other.Data))
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using static Module1;

    [NativeStructInfo(
        Id = 4015830574u
    )]
    public partial class PolicyValueef5cb62e : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Gives typed access to this policy value's native layout, SettingsRecord18.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SettingsRecord18* GetNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord18*)GetNativeValue();
        }

        /// <summary>
        /// The fixed id identifies this wrapper as a policy value holding a list of schedules.
        /// </summary>
        internal PolicyValueef5cb62e(IStructHolder holder)
            : base(holder, 4015830574u)
        {
        }

        internal unsafe PolicyValueef5cb62e(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4015830574u)
        {
        }

        protected unsafe PolicyValueef5cb62e(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValueef5cb62e(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Exposes the schedule list as an IList backed by the native field.
        /// </summary>
        public unsafe IList<DeviceControl.Schedule> Value
        {
            get
            {
                var __FieldPtr = GetNativeValue();
                // Each read builds a new collection over a field reference that pairs the holder
                // with the field address, so repeated reads yield different objects.
                var __ret = new DeviceScheduleCollection(new StructHolderFieldReference(m_holder, __FieldPtr));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as PolicyValueef5cb62e == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as PolicyValueef5cb62e;
            // SequenceEqual compares schedules pairwise with the default comparer, which reaches
            // Schedule.Equals, and two empty lists are equal; the Mandatory and Locked flags must
            // also match.
            if (this.Value.SequenceEqual(other.Value) && this.Mandatory == other.Mandatory && this.Locked == other.Locked)
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    using static Module1;

    [NativeStructInfo(
        Id = 3656004162u
    )]
    public partial class FileOperations : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Casts to the native FileOperations layout with no type check.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.FileOperations* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.FileOperations*)GetNativeValue();
        }

        /// <summary>
        /// Holder-only form with the FileOperations struct id.
        /// </summary>
        internal FileOperations(IStructHolder holder)
            : base(holder, 3656004162u)
        {
        }

        internal unsafe FileOperations(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3656004162u)
        {
        }

        protected unsafe FileOperations(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FileOperations(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Write sits at the start of the record, so its wrapper shares this record's address.
        /// </summary>
        public unsafe PolicyValuea0fc73cf Write
        {
            get
            {
                var __ret = new PolicyValuea0fc73cf(m_holder, (void*)((byte*)GetNativeValue()));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as FileOperations == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as FileOperations;
            // The operations are equal only when both Write and Remove match; if Write differs,
            // Remove is not read.
            if (Write.Equals(other.Write) && Remove.Equals(other.Remove))
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }

    [NativeStructInfo(
        Id = 764459264u
    )]
    public partial class FileFormatFilter : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Casts to the native FileFormatFilter layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.FileFormatFilter* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.FileFormatFilter*)GetNativeValue();
        }

        /// <summary>
        /// Holder-only form with the FileFormatFilter struct id.
        /// </summary>
        internal FileFormatFilter(IStructHolder holder)
            : base(holder, 764459264u)
        {
        }

        internal unsafe FileFormatFilter(IStructHolder owner, void* pointer)
            : base(owner, pointer, 764459264u)
        {
        }

        protected unsafe FileFormatFilter(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FileFormatFilter(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Text is at offset zero, so no pointer arithmetic is needed before wrapping it.
        /// </summary>
        public unsafe PolicyValuea0fc73cf Text
        {
            get
            {
                var __ret = new PolicyValuea0fc73cf(m_holder, (void*)((byte*)GetNativeValue()));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as FileFormatFilter == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as FileFormatFilter;
            // All eight format categories must match, compared in the order written; the first
            // mismatch stops the remaining reads.
            if (Text.Equals(other.Text) && Video.Equals(other.Video) && Audio.Equals(other.Audio) && Images.Equals(other.Images) && Executable.Equals(other.Executable) && Office.Equals(other.Office) && Databases.Equals(other.Databases) && Archives.Equals(other.Archives))
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using static Module1;

    [NativeStructInfo(
        Id = 540855545u
    )]
    public partial class PolicyValue203cccf9 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Gives typed access to this policy value's native layout, SettingsRecord17.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SettingsRecord17* GetNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord17*)GetNativeValue();
        }

        /// <summary>
        /// The fixed id marks this as the policy value that holds a list of principals.
        /// </summary>
        internal PolicyValue203cccf9(IStructHolder holder)
            : base(holder, 540855545u)
        {
        }

        internal unsafe PolicyValue203cccf9(IStructHolder owner, void* pointer)
            : base(owner, pointer, 540855545u)
        {
        }

        protected unsafe PolicyValue203cccf9(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValue203cccf9(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns a new PrincipalList over this record's field on every read, sharing the same
        /// holder.
        /// </summary>
        public unsafe IList<DeviceControl.Principal> Value
        {
            get
            {
                var __FieldPtr = GetNativeValue();
                var __ret = new PrincipalList(new StructHolderFieldReference(m_holder, __FieldPtr));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as PolicyValue203cccf9 == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as PolicyValue203cccf9;
            // Compares the principal lists in order, then the Mandatory and Locked flags, so equal
            // sets listed in a different order are not equal.
            if (this.Value.SequenceEqual(other.Value) && this.Mandatory == other.Mandatory && this.Locked == other.Locked)
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    using static Module1;

    [NativeStructInfo(
        Id = 1957987600u
    )]
    public partial class FileOperationsMonitoringSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Casts to the native monitoring-settings layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.FileOperationsMonitoringSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.FileOperationsMonitoringSettings*)GetNativeValue();
        }

        /// <summary>
        /// Holder-only form with the monitoring-settings struct id.
        /// </summary>
        internal FileOperationsMonitoringSettings(IStructHolder holder)
            : base(holder, 1957987600u)
        {
        }

        internal unsafe FileOperationsMonitoringSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1957987600u)
        {
        }

        protected unsafe FileOperationsMonitoringSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FileOperationsMonitoringSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Enable occupies the start of the record and is wrapped in place.
        /// </summary>
        public unsafe PolicyValuea0fc73cf Enable
        {
            get
            {
                var __ret = new PolicyValuea0fc73cf(m_holder, (void*)((byte*)GetNativeValue()));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as FileOperationsMonitoringSettings == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as FileOperationsMonitoringSettings;
            // The this. qualifier makes FileOperations and FileFormatFilter read as properties
            // rather than the same-named types in this namespace; all six settings must match.
            if (Enable.Equals(other.Enable) && MinimumFileSize.Equals(other.MinimumFileSize) && this.FileOperations.Equals(other.FileOperations) && UseFileFormatFilter.Equals(other.UseFileFormatFilter) && this.FileFormatFilter.Equals(other.FileFormatFilter) && Principals.Equals(other.Principals))
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }

    [NativeStructInfo(
        Id = 1178516897u
    )]
    public partial class AntiBridgingRule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Casts to the native AntiBridgingRule layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.AntiBridgingRule* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.AntiBridgingRule*)GetNativeValue();
        }

        /// <summary>
        /// Holder-only form with the AntiBridgingRule struct id.
        /// </summary>
        internal AntiBridgingRule(IStructHolder holder)
            : base(holder, 1178516897u)
        {
        }

        internal unsafe AntiBridgingRule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1178516897u)
        {
        }

        protected unsafe AntiBridgingRule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AntiBridgingRule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// One byte at offset zero, read and written the same way as Schedule.Enabled.
        /// </summary>
        public unsafe bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Nonzero means enabled; only the exact value 0 reads as false.
                var __ret = *(byte*)GetNativeValue() != 0;
                GC.KeepAlive(this);
                return __ret;
            }
            // Stores 1 for true and 0 for false.
            [param: MarshalAs(UnmanagedType.U1)] set
            {
                *(byte*)GetNativeValue() = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as AntiBridgingRule == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as AntiBridgingRule;
            // Two rules are equal when both the enabled flag and ConnectionType match; the
            // comparison uses ==, so it depends on how ConnectionType defines equality.
            if (this.Enabled == other.Enabled && this.ConnectionType == other.ConnectionType)
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using static Module1;

    [NativeStructInfo(
        Id = 537706738u
    )]
    public partial class AntiBridgingRuleListPolicy : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Gives typed access to this policy's native layout, SettingsRecord14.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SettingsRecord14* GetNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord14*)GetNativeValue();
        }

        /// <summary>
        /// The fixed id identifies the anti-bridging rule-list policy record.
        /// </summary>
        internal AntiBridgingRuleListPolicy(IStructHolder holder)
            : base(holder, 537706738u)
        {
        }

        internal unsafe AntiBridgingRuleListPolicy(IStructHolder owner, void* pointer)
            : base(owner, pointer, 537706738u)
        {
        }

        protected unsafe AntiBridgingRuleListPolicy(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AntiBridgingRuleListPolicy(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Each read wraps the native list field in a new AntiBridgingRuleCollection tied to the
        /// same holder.
        /// </summary>
        public unsafe IList<DeviceControl.AntiBridgingRule> Value
        {
            get
            {
                var __FieldPtr = GetNativeValue();
                var __ret = new AntiBridgingRuleCollection(new StructHolderFieldReference(m_holder, __FieldPtr));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as AntiBridgingRuleListPolicy == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as AntiBridgingRuleListPolicy;
            // Rules are compared pairwise in order through AntiBridgingRule.Equals, then Mandatory
            // and Locked are checked.
            if (this.Value.SequenceEqual(other.Value) && this.Mandatory == other.Mandatory && this.Locked == other.Locked)
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    using static Module1;

    [NativeStructInfo(
        Id = 697911160u
    )]
    public partial class AntiBridgingExclusion : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Casts to the native AntiBridgingExclusion layout.
        /// </summary>
        internal unsafe ksc_settings_compatibility.DeviceControl.AntiBridgingExclusion* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.AntiBridgingExclusion*)GetNativeValue();
        }

        /// <summary>
        /// Holder-only form with the AntiBridgingExclusion struct id.
        /// </summary>
        internal AntiBridgingExclusion(IStructHolder holder)
            : base(holder, 697911160u)
        {
        }

        internal unsafe AntiBridgingExclusion(IStructHolder owner, void* pointer)
            : base(owner, pointer, 697911160u)
        {
        }

        protected unsafe AntiBridgingExclusion(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AntiBridgingExclusion(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Read-only here; the value is copied out of the native character buffer at the start of
        /// the record.
        /// </summary>
        public unsafe string DeviceId
        {
            get
            {
                // Each read allocates a new managed string, so later changes to the native buffer
                // never alter a string already returned.
                var __ret = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)((byte*)GetNativeValue())));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as AntiBridgingExclusion == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as AntiBridgingExclusion;
            // The string == operator compares by value, so two separately read copies of the same
            // DeviceId are equal.
            if (this.DeviceId == other.DeviceId && this.Comment == other.Comment)
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    using static Module1;

    [NativeStructInfo(
        Id = 1820353350u
    )]
    public partial class PolicyValue6c806346 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Gives typed access to this policy value's native layout, SettingsRecord13.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SettingsRecord13* GetNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord13*)GetNativeValue();
        }

        /// <summary>
        /// The fixed id identifies the policy value that holds anti-bridging exclusions.
        /// </summary>
        internal PolicyValue6c806346(IStructHolder holder)
            : base(holder, 1820353350u)
        {
        }

        internal unsafe PolicyValue6c806346(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1820353350u)
        {
        }

        protected unsafe PolicyValue6c806346(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected PolicyValue6c806346(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Builds a new AntiBridgingExclusionCollection over the field on each read rather than
        /// caching one.
        /// </summary>
        public unsafe IList<DeviceControl.AntiBridgingExclusion> Value
        {
            get
            {
                var __FieldPtr = GetNativeValue();
                var __ret = new AntiBridgingExclusionCollection(new StructHolderFieldReference(m_holder, __FieldPtr));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj as PolicyValue6c806346 == null)
            {
                return false;
            }

            bool __ret;
            var other = obj as PolicyValue6c806346;
            // Exclusions are matched pairwise in order by DeviceId and Comment through
            // AntiBridgingExclusion.Equals, and the lists must also agree on Mandatory and Locked.
            if (this.Value.SequenceEqual(other.Value) && this.Mandatory == other.Mandatory && this.Locked == other.Locked)
            {
                __ret = true;
            }
            else
            {
                __ret = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}
