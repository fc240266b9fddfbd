/*
 * Exposes native settings blocks as managed classes derived from EkaStruct, each tagged with a
 * NativeStructInfo id that its constructors pass to the base. No class copies data out: every
 * property reads or writes through the pointer returned by GetNativeValue. Integers are cast to
 * enums in place, a single byte is tested as a bool, lists are wrapped in list classes built over
 * a StructHolderFieldReference, and nested policy values get a new wrapper that shares m_holder.
 * Each Equals compares members one by one. Every property accessor and every Equals ends with
 * GC.KeepAlive, after the native memory has been touched.
 */
using System;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Linq;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 1448128650u)] // 0x5650B08A.
    public partial class PolicyValue5650b08a : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone and passes 1448128650u, the same id the
        /// NativeStructInfo attribute above carries.
        /// </summary>
        internal PolicyValue5650b08a(IStructHolder holder) : base(holder, 1448128650u)
        {

        }

        /// <summary>
        /// Binds the wrapper to an existing native address under owner, rather than to the holder
        /// alone.
        /// </summary>
        internal unsafe PolicyValue5650b08a(IStructHolder owner, void* pointer) : base(owner, pointer, 1448128650u)
        {
        }

        /// <summary>
        /// The protected overloads take the id from the caller, so a derived type can pass its own
        /// id through the same base constructors.
        /// </summary>
        protected unsafe PolicyValue5650b08a(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue5650b08a(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the same address as GetNativeValue, typed as LargeBlock19. Unlike the
        /// properties, it does not call GC.KeepAlive, so the caller controls how long this wrapper
        /// stays reachable while the pointer is in use.
        /// </summary>
        internal unsafe ksc_settings_compatibility.LargeBlock19* GetNativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock19*)GetNativeValue();
        }

        public unsafe IList<PortSettings> Value
        {
            get
            {
                // The block's own address is the list's storage. No element is read here.
                void* pointer = GetNativeValue();
                StructHolderFieldReference holder = new StructHolderFieldReference(m_holder, pointer);
                // A new PortSettingsList is built on every read of Value, over a field reference
                // that pairs m_holder with that address. Two reads give two list objects over the
                // same memory.
                PortSettingsList result = new PortSettingsList(holder);
                // Holds this wrapper reachable until the pointer from GetNativeValue has been
                // taken and wrapped.
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            // Null is rejected before the type test. The pattern test then rejects other wrapper
            // types, while instances of classes derived from this one still pass.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is PolicyValue5650b08a other))
            {
                return false;
            }
            bool result = default(bool);
            // SequenceEqual needs equal counts and pairwise-equal elements in the same order,
            // using the default comparer for PortSettings. For example, lists [a, b] and [b, a]
            // compare unequal. Because && short-circuits, Mandatory and Locked are read only when
            // the lists match.
            if (Value.SequenceEqual(other.Value) && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            // Keeps both objects reachable until all the native reads in the comparison above have
            // finished.
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
    [NativeStructInfo(Id = 21409554u)] // 0x146AF12.
    public partial class PolicyValue146af12 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Same constructor set as PolicyValue5650b08a, with id 21409554u matching the attribute.
        /// </summary>
        internal PolicyValue146af12(IStructHolder holder) : base(holder, 21409554u)
        {

        }

        internal unsafe PolicyValue146af12(IStructHolder owner, void* pointer) : base(owner, pointer, 21409554u)
        {
        }

        protected unsafe PolicyValue146af12(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue146af12(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Same address as GetNativeValue, typed as LargeBlock18, with no GC.KeepAlive after it.
        /// </summary>
        internal unsafe ksc_settings_compatibility.LargeBlock18* GetNativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock18*)GetNativeValue();
        }

        public unsafe IList<IncludeSettings> Value
        {
            get
            {
                void* pointer = GetNativeValue();
                StructHolderFieldReference holder = new StructHolderFieldReference(m_holder, pointer);
                // Builds a new IncludeSettingsList over this block on each read. Elements are
                // IncludeSettings wrappers.
                IncludeSettingsList result = new IncludeSettingsList(holder);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is PolicyValue146af12 other))
            {
                return false;
            }
            bool result = default(bool);
            // The default comparer calls the overridden IncludeSettings.Equals. Two lists
            // therefore match only if every pair agrees on Enabled, ImagePath and Description, in
            // the same order.
            if (Value.SequenceEqual(other.Value) && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings
{
    [NativeStructInfo(Id = 3626629257u)] // 0xD829F889.
    public partial class IncludeSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 3626629257u, the id in the attribute above.
        /// </summary>
        internal IncludeSettings(IStructHolder holder) : base(holder, 3626629257u)
        {

        }

        internal unsafe IncludeSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 3626629257u)
        {
        }

        protected unsafe IncludeSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected IncludeSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as the native IncludeSettings struct, without GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.IncludeSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.TrafficMonitorSettings.IncludeSettings*)GetNativeValue();
        }

        public unsafe bool Enabled
        {
            get
            {
                // Reads only the first byte at the struct's address: 0 gives false, and any other
                // value, such as 1 or 255, gives true.
                bool result = *(byte*)GetNativeValue() != 0;
                GC.KeepAlive((object)this);
                return result;
            }
            // Writes value as a bool to that same first byte, which is the byte the getter reads.
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive((object)this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is IncludeSettings other))
            {
                return false;
            }
            bool result = default(bool);
            // All three members must be equal under ==. A mismatch in Enabled stops the comparison
            // before ImagePath and Description are read.
            if (Enabled == other.Enabled && ImagePath == other.ImagePath && Description == other.Description)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }

    [NativeStructInfo(Id = 2878346500u)] // 0xAB901504.
    public partial class IncludesSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 2878346500u, matching the attribute.
        /// </summary>
        internal IncludesSettings(IStructHolder holder) : base(holder, 2878346500u)
        {

        }

        internal unsafe IncludesSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2878346500u)
        {
        }

        protected unsafe IncludesSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected IncludesSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as the native IncludesSettings struct, without GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.IncludesSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.TrafficMonitorSettings.IncludesSettings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf UseTrafmonIncludes
        {
            get
            {
                // The pointer is the struct's start address, passed on unchanged. The returned
                // PolicyValuea0fc73cf therefore reads from the first bytes of this struct.
                ksc_settings_compatibility.TrafficMonitorSettings.IncludesSettings* pUseTrafmonIncludes = (ksc_settings_compatibility.TrafficMonitorSettings.IncludesSettings*)GetNativeValue();
                // Each read makes a new wrapper that shares m_holder with this object. Two reads
                // give two distinct objects over the same memory.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (void*)pUseTrafmonIncludes);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is IncludesSettings other))
            {
                return false;
            }
            bool result = default(bool);
            // Each member is compared through its own Equals, so UseTrafmonIncludes uses
            // PolicyValuea0fc73cf.Equals. && stops at the first mismatch, so Enabled and Includes
            // are only compared when the earlier members match.
            if (UseTrafmonIncludes.Equals((object)other.UseTrafmonIncludes) && Enabled.Equals((object)other.Enabled) && Includes.Equals((object)other.Includes))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
    [NativeStructInfo(Id = 118966359u)] // 0x7174857.
    public partial class PortsMonitoringSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 118966359u, matching the attribute.
        /// </summary>
        internal PortsMonitoringSettings(IStructHolder holder) : base(holder, 118966359u)
        {

        }

        internal unsafe PortsMonitoringSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 118966359u)
        {
        }

        protected unsafe PortsMonitoringSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PortsMonitoringSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as the native PortsMonitoringSettings struct, without
        /// GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.PortsMonitoringSettings* GetNativePointer()
        {
            return (ksc_settings_compatibility.TrafficMonitorSettings.PortsMonitoringSettings*)GetNativeValue();
        }

        public unsafe PolicyValuea0fc73cf AllPorts
        {
            get
            {
                // As in IncludesSettings.UseTrafmonIncludes, AllPorts wraps the struct's own start
                // address. The nested value therefore occupies the first bytes of this block.
                ksc_settings_compatibility.TrafficMonitorSettings.PortsMonitoringSettings* pAllPorts = (ksc_settings_compatibility.TrafficMonitorSettings.PortsMonitoringSettings*)GetNativeValue();
                // A fresh wrapper is made on each read, sharing m_holder with this object.
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, (void*)pAllPorts);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is PortsMonitoringSettings other))
            {
                return false;
            }
            bool result = default(bool);
            // The this. qualifier makes clear that the member is meant, not the IncludesSettings
            // type with the same name in this namespace. The three members are compared in order,
            // and comparison stops at the first mismatch.
            if (AllPorts.Equals((object)other.AllPorts) && Ports.Equals((object)other.Ports) && this.IncludesSettings.Equals((object)other.IncludesSettings))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 2037429800u)] // 0x7970B628.
    public partial class PolicyValue7970b628 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 2037429800u, matching the attribute.
        /// </summary>
        internal PolicyValue7970b628(IStructHolder holder) : base(holder, 2037429800u)
        {

        }

        internal unsafe PolicyValue7970b628(IStructHolder owner, void* pointer) : base(owner, pointer, 2037429800u)
        {
        }

        protected unsafe PolicyValue7970b628(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue7970b628(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as SmallBlock44, without GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock44* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock44*)GetNativeValue();
        }

        public unsafe DecodingMode Value
        {
            get
            {
                // Reads a 32-bit int at the block's start and casts it. The cast does not check
                // that the number is a defined DecodingMode, so an undefined value comes back as
                // an unnamed enum value instead of failing.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive((object)this);
                return (DecodingMode)result;
            }
            // Stores the enum's underlying int over the same four bytes the getter reads.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive((object)this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is PolicyValue7970b628 other))
            {
                return false;
            }
            bool result = default(bool);
            // Enums compare by underlying value, then Mandatory and Locked must also match.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
    [NativeStructInfo(Id = 3989769153u)] // 0xEDCF0BC1.
    public partial class PolicyValueedcf0bc1 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 3989769153u, matching the attribute.
        /// </summary>
        internal PolicyValueedcf0bc1(IStructHolder holder) : base(holder, 3989769153u)
        {

        }

        internal unsafe PolicyValueedcf0bc1(IStructHolder owner, void* pointer) : base(owner, pointer, 3989769153u)
        {
        }

        protected unsafe PolicyValueedcf0bc1(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValueedcf0bc1(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as SmallBlock45, without GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock45* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock45*)GetNativeValue();
        }

        public unsafe InvalidCertificateAction Value
        {
            get
            {
                // Same int-to-enum read as PolicyValue7970b628. An int with no
                // InvalidCertificateAction name is still returned as a cast value.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive((object)this);
                return (InvalidCertificateAction)result;
            }
            // Writes the underlying int of value at the block's start.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive((object)this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is PolicyValueedcf0bc1 other))
            {
                return false;
            }
            bool result = default(bool);
            // All three members must match, and the enum is compared by its int value.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
    [NativeStructInfo(Id = 3212717749u)] // 0xBF7E2EB5.
    public partial class PolicyValuebf7e2eb5 : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 3212717749u, matching the attribute.
        /// </summary>
        internal PolicyValuebf7e2eb5(IStructHolder holder) : base(holder, 3212717749u)
        {

        }

        internal unsafe PolicyValuebf7e2eb5(IStructHolder owner, void* pointer) : base(owner, pointer, 3212717749u)
        {
        }

        protected unsafe PolicyValuebf7e2eb5(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValuebf7e2eb5(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as SmallBlock43, without GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock43* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock43*)GetNativeValue();
        }

        public unsafe DecodingErrorAction Value
        {
            get
            {
                // Reads the first four bytes as an int and casts to DecodingErrorAction with no
                // range check.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive((object)this);
                return (DecodingErrorAction)result;
            }
            // Writes the enum's int value to the same four bytes.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive((object)this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is PolicyValuebf7e2eb5 other))
            {
                return false;
            }
            bool result = default(bool);
            // Same three-member comparison as the other single-value policy wrappers.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings
{
    [NativeStructInfo(Id = 1749255960u)] // 0x68438718.
    public partial class DomainExclusion : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 1749255960u, matching the attribute.
        /// </summary>
        internal DomainExclusion(IStructHolder holder) : base(holder, 1749255960u)
        {

        }

        internal unsafe DomainExclusion(IStructHolder owner, void* pointer) : base(owner, pointer, 1749255960u)
        {
        }

        protected unsafe DomainExclusion(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected DomainExclusion(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as the native DomainExclusion struct, without GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.TrafficMonitorSettings.DomainExclusion* GetNativePointer()
        {
            return (ksc_settings_compatibility.TrafficMonitorSettings.DomainExclusion*)GetNativeValue();
        }

        public unsafe bool Enabled
        {
            get
            {
                // Only the first byte is read: zero gives false, and any nonzero value gives true.
                bool result = *(byte*)GetNativeValue() != 0;
                GC.KeepAlive((object)this);
                return result;
            }
            // Writes value as a bool to that first byte.
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive((object)this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is DomainExclusion other))
            {
                return false;
            }
            bool result = default(bool);
            // Both Enabled and Domain must match under ==. If Enabled differs, Domain is not read.
            if (Enabled == other.Enabled && Domain == other.Domain)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 2846279822u)] // 0xA9A6C88E.
    public partial class PolicyValuea9a6c88e : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 2846279822u, matching the attribute.
        /// </summary>
        internal PolicyValuea9a6c88e(IStructHolder holder) : base(holder, 2846279822u)
        {

        }

        internal unsafe PolicyValuea9a6c88e(IStructHolder owner, void* pointer) : base(owner, pointer, 2846279822u)
        {
        }

        protected unsafe PolicyValuea9a6c88e(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValuea9a6c88e(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as LargeBlock17, without GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.LargeBlock17* GetNativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock17*)GetNativeValue();
        }

        public unsafe IList<TrafficMonitorSettings.DomainExclusion> Value
        {
            get
            {
                void* pointer = GetNativeValue();
                StructHolderFieldReference holder = new StructHolderFieldReference(m_holder, pointer);
                // Builds a new DomainExclusionList over this block on each read, with the same
                // field reference pattern as the other list-valued policies.
                DomainExclusionList result = new DomainExclusionList(holder);
                GC.KeepAlive((object)this);
                return result;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is PolicyValuea9a6c88e other))
            {
                return false;
            }
            bool result = default(bool);
            // The default comparer calls DomainExclusion.Equals, so the lists must agree on each
            // entry's Enabled and Domain, in the same order and with the same count.
            if (Value.SequenceEqual(other.Value) && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
    [NativeStructInfo(Id = 3918145015u)] // 0xE98A25F7.
    public partial class StorageModePolicy : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Constructors pass 3918145015u, matching the attribute.
        /// </summary>
        internal StorageModePolicy(IStructHolder holder) : base(holder, 3918145015u)
        {

        }

        internal unsafe StorageModePolicy(IStructHolder owner, void* pointer) : base(owner, pointer, 3918145015u)
        {
        }

        protected unsafe StorageModePolicy(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected StorageModePolicy(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the address typed as SmallBlock46, without GC.KeepAlive.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock46* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock46*)GetNativeValue();
        }

        public unsafe StorageMode Value
        {
            get
            {
                // Reads a 32-bit int at the block's start and casts it to StorageMode without
                // checking that the value is defined.
                int result = *(int*)GetNativeValue();
                GC.KeepAlive((object)this);
                return (StorageMode)result;
            }
            // Stores the underlying int of value in those same four bytes.
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive((object)this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is StorageModePolicy other))
            {
                return false;
            }
            bool result = default(bool);
            // The mode is compared by its int value, and both Mandatory and Locked must also be
            // equal.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive((object)this);
            GC.KeepAlive(obj);
            GC.KeepAlive((object)this);
            return result;
        }
    }
}
