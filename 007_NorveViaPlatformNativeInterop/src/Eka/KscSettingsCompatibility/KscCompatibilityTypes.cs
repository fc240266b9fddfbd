/*
 * Managed wrappers over native settings structs: each class ties an IStructHolder and a native
 * address to a struct id and reads or writes the fields in place through GetNativeValue. Enum and
 * bool properties reinterpret bytes at that address. Nested policy values and lists are returned
 * as new wrapper or collection objects built from the same holder. Every native access is followed
 * by GC.KeepAlive on the wrapper. Equals compares contents field by field, and lists are compared
 * element by element in order, so equality can reach down through several levels of nested
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention;
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 2212320937u)]
    public partial class ActionPolicyValue : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper from a holder alone, passing the same id as this class's
        /// NativeStructInfo attribute so the base type knows which struct layout it serves.
        /// </summary>
        internal ActionPolicyValue(IStructHolder holder)
            : base(holder, 2212320937u)
        {
        }
        /// <summary>
        /// Wraps an existing native address that the holder owns. This is the form a parent wrapper
        /// uses to expose a nested struct without a separate holder; see Settings.Enabled below.
        /// </summary>
        internal unsafe ActionPolicyValue(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2212320937u)
        {
        }
        /// <summary>
        /// The protected overloads take the id from the caller, so a derived wrapper can reuse this
        /// access logic while reporting its own struct id.
        /// </summary>
        protected unsafe ActionPolicyValue(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected ActionPolicyValue(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// Gives internal code the GetNativeValue address typed as the native layout. Nothing here
        /// keeps the wrapper reachable, so the caller must keep this object alive for as long as it
        /// uses the pointer.
        /// </summary>
        internal unsafe ksc_settings_compatibility.SmallBlock22* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock22*)GetNativeValue();
        }

        /// <summary>
        /// Value is the four bytes at the native address read as an int and cast to Action. The
        /// cast does no range check, so a stored number with no matching Action member comes back
        /// as an unnamed enum value instead of throwing.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention.Action Value
        {
            get
            {
                var _result = *(int*)GetNativeValue();
                // KeepAlive after the dereference keeps this wrapper, and through it the holder,
                // reachable until the read has finished, so neither can be finalized while the raw
                // pointer is still in use.
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention.Action)_result;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
                return;
            }
        }
        /// <summary>
        /// Returns true only when obj is an ActionPolicyValue, or a type derived from it, whose
        /// Value, Mandatory and Locked all match. A null obj or one of another type returns false
        /// before any native memory is read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as ActionPolicyValue;
            if (val == null)
            {
                return false;
            }
            // The && chain short-circuits: if Value differs, Mandatory and Locked are never read.
            var _result = (bool)(Value == val.Value && Mandatory == val.Mandatory && Locked == val.Locked);
            GC.KeepAlive(this);
            // obj is kept alive too, because reading val's properties also dereferences native
            // memory that its holder owns.
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExploitPrevention
{
    [NativeStructInfo(Id = 1237785176u)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Same four-constructor pattern as the other wrappers, with this struct's own id.
        /// </summary>
        internal Settings(IStructHolder holder)
            : base(holder, 1237785176u)
        {
        }
        internal unsafe Settings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1237785176u)
        {
        }
        protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.ExploitPrevention.Settings* GetNativePointer()
        {
            return (ksc_settings_compatibility.ExploitPrevention.Settings*)GetNativeValue();
        }

        /// <summary>
        /// Each get builds a new PolicyValuea0fc73cf from this struct's address and the same
        /// m_holder. Two reads therefore never return the same object, and callers must compare
        /// results with Equals, not with reference equality.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled
        {
            get
            {
                ksc_settings_compatibility.ExploitPrevention.Settings* _nativePtr;
                _nativePtr = (ksc_settings_compatibility.ExploitPrevention.Settings*)GetNativeValue();
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, _nativePtr);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as Settings;
            if (val == null)
            {
                return false;
            }
            // Compares the three nested policy values through their own Equals overrides, so the
            // result depends on their contents, even though each property read produces a new
            // wrapper.
            var _result = (bool)(Enabled.Equals((object)val.Enabled) && Action.Equals((object)val.Action) && EnableSystemProcessesMemoryProtection.Equals((object)val.EnableSystemProcessesMemoryProtection));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.RemediationEngine
{
    /// <summary>
    /// This class is not partial, so the members shown are all it has, and its equality depends on
    /// Enabled alone.
    /// </summary>
    [NativeStructInfo(Id = 2271367148u)]
    public class Settings : EkaStruct, IUnknownStruct
    {
        internal Settings(IStructHolder holder)
            : base(holder, 2271367148u)
        {
        }
        internal unsafe Settings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2271367148u)
        {
        }
        protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.RemediationEngine.Settings* GetNativePointer()
        {
            return (ksc_settings_compatibility.RemediationEngine.Settings*)GetNativeValue();
        }

        /// <summary>
        /// Follows the same pattern as ExploitPrevention.Settings.Enabled: a new
        /// PolicyValuea0fc73cf on every get, built on this struct's address with the shared holder.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled
        {
            get
            {
                ksc_settings_compatibility.RemediationEngine.Settings* _nativePtr;
                _nativePtr = (ksc_settings_compatibility.RemediationEngine.Settings*)GetNativeValue();
                PolicyValuea0fc73cf result = new PolicyValuea0fc73cf(m_holder, _nativePtr);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as Settings;
            if (val == null)
            {
                return false;
            }
            // Two remediation settings are equal exactly when their Enabled policy values are
            // equal by content.
            var _result = (bool)Enabled.Equals((object)val.Enabled);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NativeStructInfo(Id = 3926312821u)]
    public partial class BusAccessRule : EkaStruct, IUnknownStruct
    {
        internal BusAccessRule(IStructHolder holder)
            : base(holder, 3926312821u)
        {
        }
        internal unsafe BusAccessRule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3926312821u)
        {
        }
        protected unsafe BusAccessRule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected BusAccessRule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.DeviceControl.BusAccessRule* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.BusAccessRule*)GetNativeValue();
        }

        /// <summary>
        /// BusType is the int at the native address cast to the BusType enum. The setter stores the
        /// enum's underlying number unchanged, so an undefined value such as (BusType)99 is written
        /// as 99 without any check.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.BusType BusType
        {
            get
            {
                var _result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.BusType)_result;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
                return;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as BusAccessRule;
            if (val == null)
            {
                return false;
            }
            // A rule matches another only when bus type and verdict are both equal. Both are
            // compared with ==, so the comparison is on the underlying values.
            var _result = (bool)(BusType == val.BusType && Verdict == val.Verdict);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 3606453264u)]
    public partial class BusAccessRulePolicyValue : EkaStruct, IUnknownStruct
    {
        internal BusAccessRulePolicyValue(IStructHolder holder)
            : base(holder, 3606453264u)
        {
        }
        internal unsafe BusAccessRulePolicyValue(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3606453264u)
        {
        }
        protected unsafe BusAccessRulePolicyValue(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected BusAccessRulePolicyValue(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.SettingsRecord15* GetNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord15*)GetNativeValue();
        }

        /// <summary>
        /// Each get builds a new BusAccessRuleCollection from a StructHolderFieldReference, which
        /// pairs the holder with this struct's address. The result is exposed only as IList, and no
        /// managed list is built up front.
        /// </summary>
        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.BusAccessRule> Value
        {
            get
            {
                void* _pointer;
                _pointer = GetNativeValue();
                var result = new BusAccessRuleCollection(new StructHolderFieldReference(m_holder, _pointer));
                // The collection holds the holder through the field reference, but this wrapper is
                // still kept alive until the reference has been built from the raw pointer.
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as BusAccessRulePolicyValue;
            if (val == null)
            {
                return false;
            }
            // SequenceEqual walks both lists in step and calls each rule's Equals. Lists with the
            // same rules in a different order, such as [A, B] and [B, A], are unequal, and so are
            // lists of different lengths. Mandatory and Locked are checked only after the lists
            // match.
            var _result = (bool)(Value.SequenceEqual((IEnumerable<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.BusAccessRule>)val.Value) && Mandatory == val.Mandatory && Locked == val.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NativeStructInfo(Id = 205179643u)]
    public partial class AllowedOperations : EkaStruct, IUnknownStruct
    {
        internal AllowedOperations(IStructHolder holder)
            : base(holder, 205179643u)
        {
        }
        internal unsafe AllowedOperations(IStructHolder owner, void* pointer)
            : base(owner, pointer, 205179643u)
        {
        }
        protected unsafe AllowedOperations(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected AllowedOperations(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.DeviceControl.AllowedOperations* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.AllowedOperations*)GetNativeValue();
        }

        /// <summary>
        /// Enabled reads a single byte, and any non-zero byte counts as true, so a stored 2 or 255
        /// reads back as true. The setter writes through a bool pointer, so writing replaces such a
        /// byte with the runtime's own representation of the bool.
        /// </summary>
        public unsafe bool Enabled
        {
            // U1 marks the boolean as one byte wide, matching the single native byte the getter
            // reads.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _result = *(byte*)GetNativeValue() != 0;
                GC.KeepAlive(this);
                return (bool)_result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
                return;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as AllowedOperations;
            if (val == null)
            {
                return false;
            }
            // All eight fields must match, each compared with ==. Evaluation stops at the first
            // mismatch, so a differing Enabled skips the remaining reads.
            var _result = (bool)(Enabled == val.Enabled && ScheduleId == val.ScheduleId && AllowConnect == val.AllowConnect && AllowRead == val.AllowRead && AllowWrite == val.AllowWrite && AllowDisconnect == val.AllowDisconnect && AllowDelete == val.AllowDelete && AllowAdbAccess == val.AllowAdbAccess);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NativeStructInfo(Id = 2415911924u)]
    public partial class Attribute : EkaStruct, IUnknownStruct
    {
        internal Attribute(IStructHolder holder)
            : base(holder, 2415911924u)
        {
        }
        internal unsafe Attribute(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2415911924u)
        {
        }
        protected unsafe Attribute(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected Attribute(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.DeviceControl.Attribute* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.Attribute*)GetNativeValue();
        }

        /// <summary>
        /// Each get builds a new PrincipalList from a field reference over the holder and this
        /// struct's address, so the principals are reached through the shared holder and are not
        /// copied into the wrapper.
        /// </summary>
        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Principal> Principals
        {
            get
            {
                void* _pointer;
                _pointer = GetNativeValue();
                var result = new PrincipalList(new StructHolderFieldReference(m_holder, _pointer));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as Attribute;
            if (val == null)
            {
                return false;
            }
            // Principals and AllowedOperations are both compared in order with SequenceEqual, then
            // RulePriority with ==. An attribute whose allowed operations hold the same entries in
            // a different order is therefore unequal.
            var _result = (bool)(Principals.SequenceEqual((IEnumerable<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Principal>)val.Principals) && AllowedOperations.SequenceEqual((IEnumerable<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.AllowedOperations>)val.AllowedOperations) && RulePriority == val.RulePriority);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NativeStructInfo(Id = 1452093023u)]
    public partial class DeviceAccessRule : EkaStruct, IUnknownStruct
    {
        internal DeviceAccessRule(IStructHolder holder)
            : base(holder, 1452093023u)
        {
        }
        internal unsafe DeviceAccessRule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1452093023u)
        {
        }
        protected unsafe DeviceAccessRule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected DeviceAccessRule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.DeviceControl.DeviceAccessRule* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.DeviceAccessRule*)GetNativeValue();
        }

        /// <summary>
        /// DeviceType is the int at the native address cast to DeviceType. As with BusType, neither
        /// direction validates the number against the defined enum members.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType DeviceType
        {
            get
            {
                var _result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType)_result;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
                return;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as DeviceAccessRule;
            if (val == null)
            {
                return false;
            }
            // Attributes are compared element by element in order, so rule equality recurses into
            // each Attribute's principals and allowed operations. Audit and AllowITunesAccess are
            // only read if everything before them matched.
            var _result = (bool)(DeviceType == val.DeviceType && Verdict == val.Verdict && Attributes.SequenceEqual((IEnumerable<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Attribute>)val.Attributes) && Audit == val.Audit && AllowITunesAccess == val.AllowITunesAccess);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 3275087500u)]
    public partial class PolicyValuec335de8c : EkaStruct, IUnknownStruct
    {
        internal PolicyValuec335de8c(IStructHolder holder)
            : base(holder, 3275087500u)
        {
        }
        internal unsafe PolicyValuec335de8c(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3275087500u)
        {
        }
        protected unsafe PolicyValuec335de8c(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected PolicyValuec335de8c(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.SettingsRecord16* GetNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord16*)GetNativeValue();
        }

        /// <summary>
        /// Value exposes the device access rules as a DeviceAccessRuleCollection, built anew on
        /// each get from the holder and this struct's address.
        /// </summary>
        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceAccessRule> Value
        {
            get
            {
                void* _pointer;
                _pointer = GetNativeValue();
                var result = new DeviceAccessRuleCollection(new StructHolderFieldReference(m_holder, _pointer));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as PolicyValuec335de8c;
            if (val == null)
            {
                return false;
            }
            // Lists are equal only with the same length and pairwise-equal rules in the same
            // order; Mandatory and Locked must then match as well.
            var _result = (bool)(Value.SequenceEqual((IEnumerable<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceAccessRule>)val.Value) && Mandatory == val.Mandatory && Locked == val.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 4206158082u)]
    public partial class PolicyValuefab4e102 : EkaStruct, IUnknownStruct
    {
        internal PolicyValuefab4e102(IStructHolder holder)
            : base(holder, 4206158082u)
        {
        }
        internal unsafe PolicyValuefab4e102(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4206158082u)
        {
        }
        protected unsafe PolicyValuefab4e102(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected PolicyValuefab4e102(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.SettingsRecord19* GetNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord19*)GetNativeValue();
        }

        /// <summary>
        /// Value exposes the trusted devices as a TrustedDeviceCollection built on each get from a
        /// field reference to this struct's address.
        /// </summary>
        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.TrustedDevice> Value
        {
            get
            {
                void* _pointer;
                _pointer = GetNativeValue();
                var result = new TrustedDeviceCollection(new StructHolderFieldReference(m_holder, _pointer));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as PolicyValuefab4e102;
            if (val == null)
            {
                return false;
            }
            // Same rule as the other list policy values: equal only with order-sensitive,
            // pairwise-equal device lists, followed by matching Mandatory and Locked.
            var _result = (bool)(Value.SequenceEqual((IEnumerable<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.TrustedDevice>)val.Value) && Mandatory == val.Mandatory && Locked == val.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl
{
    [NativeStructInfo(Id = 2580476604u)]
    public partial class TrustedWirelessNetwork : EkaStruct, IUnknownStruct
    {
        internal TrustedWirelessNetwork(IStructHolder holder)
            : base(holder, 2580476604u)
        {
        }
        internal unsafe TrustedWirelessNetwork(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2580476604u)
        {
        }
        protected unsafe TrustedWirelessNetwork(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected TrustedWirelessNetwork(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.DeviceControl.TrustedWirelessNetwork* GetNativePointer()
        {
            return (ksc_settings_compatibility.DeviceControl.TrustedWirelessNetwork*)GetNativeValue();
        }

        /// <summary>
        /// Ssid goes through Module1 in both directions. The getter builds a managed string from
        /// what Module1.ReadNativeChars returns for the buffer at the native address, and the
        /// setter passes the value to Module1.WriteNativeChars for that same buffer.
        /// </summary>
        public unsafe string Ssid
        {
            get
            {
                // Constructing a string from a character pointer copies characters up to the first
                // null character. The returned text must therefore be null-terminated, and later
                // changes to the native buffer do not affect the string already returned.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue(), value);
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
            var val = obj as TrustedWirelessNetwork;
            if (val == null)
            {
                return false;
            }
            // Ssid and Comment use string ==, which is ordinal and case-sensitive, so "Office" and
            // "office" count as different networks, while two null strings compare equal. The enum
            // fields are compared by value.
            var _result = (bool)(Ssid == val.Ssid && EncryptionType == val.EncryptionType && AuthenticationMode == val.AuthenticationMode && Comment == val.Comment);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 1796715838u)]
    public partial class TrustedWirelessNetworkPolicyValue : EkaStruct, IUnknownStruct
    {
        internal TrustedWirelessNetworkPolicyValue(IStructHolder holder)
            : base(holder, 1796715838u)
        {
        }
        internal unsafe TrustedWirelessNetworkPolicyValue(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1796715838u)
        {
        }
        protected unsafe TrustedWirelessNetworkPolicyValue(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected TrustedWirelessNetworkPolicyValue(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.SettingsRecord20* GetNativePointer()
        {
            return (ksc_settings_compatibility.SettingsRecord20*)GetNativeValue();
        }

        /// <summary>
        /// Value exposes the trusted wireless networks as a TrustedWirelessNetworkCollection,
        /// created on each get from the holder and this struct's address.
        /// </summary>
        public unsafe IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.TrustedWirelessNetwork> Value
        {
            get
            {
                void* _pointer;
                _pointer = GetNativeValue();
                var result = new TrustedWirelessNetworkCollection(new StructHolderFieldReference(m_holder, _pointer));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var val = obj as TrustedWirelessNetworkPolicyValue;
            if (val == null)
            {
                return false;
            }
            // Equality requires the network lists to match in length and order, with each pair
            // equal under TrustedWirelessNetwork.Equals, which includes its case-sensitive SSID
            // check. Mandatory and Locked must then match.
            var _result = (bool)(Value.SequenceEqual((IEnumerable<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.TrustedWirelessNetwork>)val.Value) && Mandatory == val.Mandatory && Locked == val.Locked);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
