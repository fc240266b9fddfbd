/*
 * Exposes native settings structures as managed wrapper classes, each bound through a holder to a
 * block of native memory and tagged with a fixed numeric struct id. The scalar policy values (the
 * HSDP status, syslog format and protocol wrappers) read and write a 32-bit integer at the start
 * of their block and cast it to an enum. The composite settings (proxy, debug, report, syslog and
 * backup limits) hand out child wrappers. Each child points at the address of a field inside the
 * parent's native struct and shares the same holder. Every Equals override compares member by
 * member rather than by reference, and property accessors follow their native access with
 * GC.KeepAlive so the wrapper stays reachable while its raw pointer is in use.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2676390282u)]
    public partial class ProxyServer : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Wraps the native proxy settings struct. The id passed to the base repeats the
        /// NativeStructInfo attribute on the class and the constant in the second internal
        /// constructor, so all three must change together or the wrapper would be tagged with a
        /// mismatched id. This overload takes only the holder and leaves locating the native value
        /// to the base constructor.
        /// </summary>
        internal ProxyServer(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2676390282u)
        {
        }

        /// <summary>
        /// Binds the wrapper to native memory already at pointer, with owner as its holder. Parent
        /// getters elsewhere in this file use this overload to build views onto one of their own
        /// fields. Nothing here checks the pointer; it goes straight to the base with this class's
        /// fixed id.
        /// </summary>
        internal unsafe ProxyServer(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2676390282u)
        {
        }

        /// <summary>
        /// The protected overloads accept the id from the caller instead of the fixed constant, so
        /// a derived wrapper can bind to another id while reusing this class's members and Equals.
        /// </summary>
        protected unsafe ProxyServer(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ProxyServer(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the untyped native value as a typed pointer to the native proxy struct so
        /// internal code can reach its fields directly. Unlike the property getters, it makes no
        /// GC.KeepAlive call, so a caller dereferencing the result should keep this wrapper
        /// reachable itself until it is done.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ApplicationSettings.ProxyServer* NativePointer() => (global::ksc_settings_compatibility.ApplicationSettings.ProxyServer*)this.GetNativeValue();

        /// <summary>
        /// Builds a new child wrapper on every read. The child points at the address of the
        /// UseProxy field inside this struct's block and shares m_holder instead of taking this
        /// wrapper as owner. Reading twice yields two distinct objects over the same address; they
        /// compare equal through Equals but not by reference.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseProxy { get { global::ksc_settings_compatibility.ApplicationSettings.ProxyServer* __temp__native_return_value = (global::ksc_settings_compatibility.ApplicationSettings.ProxyServer*)this.GetNativeValue(); global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__return_value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&__temp__native_return_value->UseProxy)); global::System.GC.KeepAlive(this); return __temp__return_value; } }

        /// <summary>
        /// Asks for the bool result to be marshaled as a single byte if this method is ever called
        /// through interop, instead of the default four-byte BOOL.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument is never equal, and it returns before any native memory is read.
            if (obj == null)
            {
                return false;
            }

            // The as-cast accepts this class or any subclass, so a derived wrapper can equal a
            // base one when every compared member matches; any other type yields null.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ProxyServer other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ProxyServer;
            if (other == null)
            {
                return false;
            }

            // Ten member pairs are read up front, this side first and then the other. Each getter
            // builds a new child wrapper, so all twenty are created even if the comparison below
            // stops at the first pair.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_0__ = UseProxy;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_1__ = other.UseProxy;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_2__ = BypassForLocalAddresses;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_3__ = other.BypassForLocalAddresses;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_4__ = AutoDetectSettings;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_5__ = other.AutoDetectSettings;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_6__ = EnableAuthentication;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_7__ = other.EnableAuthentication;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue2a325534 __temp__condition_value_8__ = AuthenticationType;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue2a325534 __temp__condition_value_9__ = other.AuthenticationType;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_10__ = ServerAddress;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_11__ = other.ServerAddress;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue57b3adad __temp__condition_value_12__ = ServerPort;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue57b3adad __temp__condition_value_13__ = other.ServerPort;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_14__ = UserAccount;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_15__ = other.UserAccount;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb1704a4 __temp__condition_value_16__ = UserPassword;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueeb1704a4 __temp__condition_value_17__ = other.UserPassword;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ProxyAuthenticationModeExPolicy __temp__condition_value_18__ = AuthenticationTypeEx;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ProxyAuthenticationModeExPolicy __temp__condition_value_19__ = other.AuthenticationTypeEx;
            // Pairs are compared with their own Equals in the order read, and && stops at the
            // first difference. For example, matching UseProxy, BypassForLocalAddresses,
            // AutoDetectSettings, EnableAuthentication, AuthenticationType and ServerAddress with
            // a differing ServerPort returns false without comparing UserAccount, UserPassword or
            // AuthenticationTypeEx.
            if (__temp__condition_value_0__.Equals(__temp__condition_value_1__) && __temp__condition_value_2__.Equals(__temp__condition_value_3__) && __temp__condition_value_4__.Equals(__temp__condition_value_5__) && __temp__condition_value_6__.Equals(__temp__condition_value_7__) && __temp__condition_value_8__.Equals(__temp__condition_value_9__) && __temp__condition_value_10__.Equals(__temp__condition_value_11__) && __temp__condition_value_12__.Equals(__temp__condition_value_13__) && __temp__condition_value_14__.Equals(__temp__condition_value_15__) && __temp__condition_value_16__.Equals(__temp__condition_value_17__) && __temp__condition_value_18__.Equals(__temp__condition_value_19__))
            {
                // Keeping both this and obj reachable until after every child has been compared
                // stops either wrapper from being collected while its native fields are still
                // being read.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                // The false path makes the same KeepAlive calls, so the lifetime guarantee holds
                // on both exits.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4183188273u)]
    public partial class DebugInformation : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Wraps the native debug-information settings struct under its own fixed id, which matches
        /// the class attribute and the pointer overload below.
        /// </summary>
        internal DebugInformation(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4183188273u)
        {
        }

        /// <summary>
        /// Used to view a DebugInformation field that lives inside some other native block; the
        /// owner supplies the holder the view shares.
        /// </summary>
        internal unsafe DebugInformation(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4183188273u)
        {
        }

        protected unsafe DebugInformation(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected DebugInformation(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed access to the native debug struct; as with the other NativePointer methods, the
        /// result is only as long-lived as this wrapper, which the caller must keep reachable.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ApplicationSettings.DebugInformation* NativePointer() => (global::ksc_settings_compatibility.ApplicationSettings.DebugInformation*)this.GetNativeValue();

        /// <summary>
        /// Returns a fresh view onto the EnableDumpWriting field's address. The view is not cached,
        /// so holding it does not keep this DebugInformation wrapper itself reachable, only the
        /// shared holder.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableDumpWriting { get { global::ksc_settings_compatibility.ApplicationSettings.DebugInformation* __temp__native_return_value = (global::ksc_settings_compatibility.ApplicationSettings.DebugInformation*)this.GetNativeValue(); global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__return_value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&__temp__native_return_value->EnableDumpWriting)); global::System.GC.KeepAlive(this); return __temp__return_value; } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.DebugInformation other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.DebugInformation;
            if (other == null)
            {
                return false;
            }

            // Equality rests on two members, EnableDumpWriting and EnableSensitiveFilesProtection,
            // each compared through its own policy-value Equals.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_0__ = EnableDumpWriting;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_1__ = other.EnableDumpWriting;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_2__ = EnableSensitiveFilesProtection;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_3__ = other.EnableSensitiveFilesProtection;
            // If EnableDumpWriting differs, the second pair is still constructed above but never
            // compared.
            if (__temp__condition_value_0__.Equals(__temp__condition_value_1__) && __temp__condition_value_2__.Equals(__temp__condition_value_3__))
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 526165913u)]
    public partial class HsdpStatusPolicyValue : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// A scalar policy value whose native block starts with a 32-bit status code. Unlike the
        /// composite settings, it exposes that code directly instead of handing out child wrappers.
        /// </summary>
        internal HsdpStatusPolicyValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 526165913u)
        {
        }

        /// <summary>
        /// HsdpStatusSettings reaches this overload through its getter, passing the address of one
        /// of its own status fields.
        /// </summary>
        internal unsafe HsdpStatusPolicyValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 526165913u)
        {
        }

        protected unsafe HsdpStatusPolicyValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected HsdpStatusPolicyValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed as a pointer to SmallBlock05, while Value below reads through an int pointer to
        /// the same address, so the status code sits at offset zero of that block.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.SmallBlock05* NativePointer() => (global::ksc_settings_compatibility.SmallBlock05*)this.GetNativeValue();

        /// <summary>
        /// The getter reads the first four bytes as an int and casts it to HsdpStatus. The cast
        /// does not validate, so a stored 7 comes back as (HsdpStatus)7 even if no enum member has
        /// that number. The setter writes any enum value's integer unchanged into native memory.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.HsdpStatus Value { get { int __temp__return_value = *(int*)this.GetNativeValue(); global::System.GC.KeepAlive(this); return (global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.HsdpStatus)__temp__return_value; } set { *(int*)this.GetNativeValue() = (int)value; global::System.GC.KeepAlive(this); } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue;
            if (other == null)
            {
                return false;
            }

            // The status alone does not decide equality: Mandatory and Locked must match too. For
            // example, two wrappers with the same Value and Mandatory but Locked differing compare
            // false.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                // The comparison reads native memory through both wrappers, so both stay reachable
                // until it has finished.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4106242395u)]
    public partial class HsdpStatusSettings : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Wraps a native struct that groups HSDP status policy values, each reached as a child
        /// HsdpStatusPolicyValue view.
        /// </summary>
        internal HsdpStatusSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4106242395u)
        {
        }

        /// <summary>
        /// Binds to an existing native HsdpStatusSettings block; the pointer should address a
        /// struct of the layout NativePointer assumes, since the getters index into it by field.
        /// </summary>
        internal unsafe HsdpStatusSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4106242395u)
        {
        }

        protected unsafe HsdpStatusSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected HsdpStatusSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the whole settings struct. The getters take field addresses from it, so
        /// the field order in the native definition fixes what each child reads.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ApplicationSettings.HsdpStatusSettings* NativePointer() => (global::ksc_settings_compatibility.ApplicationSettings.HsdpStatusSettings*)this.GetNativeValue();

        /// <summary>
        /// The child points at the StatusForPolicyCompatibilityIssues field, so its Value getter
        /// reads the int at that field's offset inside this struct. A write through the child's
        /// setter therefore changes this struct's native memory.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue StatusForPolicyCompatibilityIssues { get { global::ksc_settings_compatibility.ApplicationSettings.HsdpStatusSettings* __temp__native_return_value = (global::ksc_settings_compatibility.ApplicationSettings.HsdpStatusSettings*)this.GetNativeValue(); global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue __temp__return_value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue(m_holder, (void*)(&__temp__native_return_value->StatusForPolicyCompatibilityIssues)); global::System.GC.KeepAlive(this); return __temp__return_value; } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.HsdpStatusSettings other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.HsdpStatusSettings;
            if (other == null)
            {
                return false;
            }

            // Both status fields are fetched from each side. Each HsdpStatusPolicyValue.Equals
            // then checks Value, Mandatory and Locked.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue __temp__condition_value_0__ = StatusForPolicyCompatibilityIssues;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue __temp__condition_value_1__ = other.StatusForPolicyCompatibilityIssues;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue __temp__condition_value_2__ = StatusForTaskCompatibilityIssues;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.HsdpStatusPolicyValue __temp__condition_value_3__ = other.StatusForTaskCompatibilityIssues;
            // The two settings are equal only when all six underlying values match. A mismatch in
            // the policy status stops evaluation before the task status pair is compared.
            if (__temp__condition_value_0__.Equals(__temp__condition_value_1__) && __temp__condition_value_2__.Equals(__temp__condition_value_3__))
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2956226740u)]
    public partial class ReportsStorePeriodLimit : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Wraps a native pair of an enable flag and a period used as the store-period limit inside
        /// Reports.
        /// </summary>
        internal ReportsStorePeriodLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2956226740u)
        {
        }

        /// <summary>
        /// Reports.LimitMaxStorePeriod uses this overload with the address of its field, so a
        /// wrapper made this way is a view into the Reports block rather than a separate struct.
        /// </summary>
        internal unsafe ReportsStorePeriodLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2956226740u)
        {
        }

        protected unsafe ReportsStorePeriodLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ReportsStorePeriodLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the limit struct; Enabled below takes its address from the same native
        /// value.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ApplicationSettings.ReportsStorePeriodLimit* NativePointer() => (global::ksc_settings_compatibility.ApplicationSettings.ReportsStorePeriodLimit*)this.GetNativeValue();

        /// <summary>
        /// Each read returns a new view onto the Enabled field, sharing m_holder with this wrapper.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled { get { global::ksc_settings_compatibility.ApplicationSettings.ReportsStorePeriodLimit* __temp__native_return_value = (global::ksc_settings_compatibility.ApplicationSettings.ReportsStorePeriodLimit*)this.GetNativeValue(); global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__return_value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&__temp__native_return_value->Enabled)); global::System.GC.KeepAlive(this); return __temp__return_value; } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsStorePeriodLimit other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsStorePeriodLimit;
            if (other == null)
            {
                return false;
            }

            // Enabled is read as a PolicyValuea0fc73cf and Period as a PolicyValuea211699a, so
            // each pair uses that type's Equals.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_0__ = Enabled;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_1__ = other.Enabled;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_2__ = Period;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_3__ = other.Period;
            // Enabled is compared first; if it differs, the Period pair is built above but its
            // Equals is never called.
            if (__temp__condition_value_0__.Equals(__temp__condition_value_1__) && __temp__condition_value_2__.Equals(__temp__condition_value_3__))
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3775229700u)]
    public partial class ReportsFileSizeLimit : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Wraps a native pair of an enable flag and a size used as the file-size limit inside
        /// Reports; it has the same shape as the store-period limit but a different id and field
        /// name.
        /// </summary>
        internal ReportsFileSizeLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3775229700u)
        {
        }

        /// <summary>
        /// Reports.LimitMaxFileSize passes the address of its field here, making this wrapper a
        /// view into the Reports block.
        /// </summary>
        internal unsafe ReportsFileSizeLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3775229700u)
        {
        }

        protected unsafe ReportsFileSizeLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ReportsFileSizeLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the size-limit struct, valid only while this wrapper stays reachable.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ApplicationSettings.ReportsFileSizeLimit* NativePointer() => (global::ksc_settings_compatibility.ApplicationSettings.ReportsFileSizeLimit*)this.GetNativeValue();

        /// <summary>
        /// Builds a new view onto the Enabled field of this size-limit block on every access.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled { get { global::ksc_settings_compatibility.ApplicationSettings.ReportsFileSizeLimit* __temp__native_return_value = (global::ksc_settings_compatibility.ApplicationSettings.ReportsFileSizeLimit*)this.GetNativeValue(); global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__return_value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&__temp__native_return_value->Enabled)); global::System.GC.KeepAlive(this); return __temp__return_value; } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsFileSizeLimit other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsFileSizeLimit;
            if (other == null)
            {
                return false;
            }

            // Size uses the same policy-value type as the store-period limit's Period, so both
            // compare with the same Equals.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_0__ = Enabled;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_1__ = other.Enabled;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_2__ = Size;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_3__ = other.Size;
            // Returns true only when both Enabled and Size match. For example, identical Enabled
            // values with a differing Size give false.
            if (__temp__condition_value_0__.Equals(__temp__condition_value_1__) && __temp__condition_value_2__.Equals(__temp__condition_value_3__))
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3894720152u)]
    public partial class Reports : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Wraps the native report settings struct, which nests the store-period and file-size
        /// limit structs as fields.
        /// </summary>
        internal Reports(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3894720152u)
        {
        }

        /// <summary>
        /// Wraps a Reports block already in native memory. The nested limit views it hands out all
        /// point inside that block.
        /// </summary>
        internal unsafe Reports(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 3894720152u)
        {
        }

        protected unsafe Reports(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected Reports(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the Reports struct. Its LimitMaxStorePeriod field is itself a struct,
        /// so the nested getters take its address rather than copying it.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ApplicationSettings.Reports* NativePointer() => (global::ksc_settings_compatibility.ApplicationSettings.Reports*)this.GetNativeValue();

        /// <summary>
        /// Returns a composite child, giving a two-level view: the child's Enabled getter then
        /// points at a field inside this block's LimitMaxStorePeriod field, and all levels share
        /// m_holder.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsStorePeriodLimit LimitMaxStorePeriod { get { global::ksc_settings_compatibility.ApplicationSettings.Reports* __temp__native_return_value = (global::ksc_settings_compatibility.ApplicationSettings.Reports*)this.GetNativeValue(); global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsStorePeriodLimit __temp__return_value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsStorePeriodLimit(m_holder, (void*)(&__temp__native_return_value->LimitMaxStorePeriod)); global::System.GC.KeepAlive(this); return __temp__return_value; } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Reports other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Reports;
            if (other == null)
            {
                return false;
            }

            // Both nested limit structs are fetched from each side as fresh wrappers over this
            // block's and the other block's fields.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsStorePeriodLimit __temp__condition_value_0__ = LimitMaxStorePeriod;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsStorePeriodLimit __temp__condition_value_1__ = other.LimitMaxStorePeriod;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsFileSizeLimit __temp__condition_value_2__ = LimitMaxFileSize;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.ReportsFileSizeLimit __temp__condition_value_3__ = other.LimitMaxFileSize;
            // Equality recurses: each limit's Equals compares its Enabled and its Period or Size,
            // so two Reports are equal only when all four leaf values match.
            if (__temp__condition_value_0__.Equals(__temp__condition_value_1__) && __temp__condition_value_2__.Equals(__temp__condition_value_3__))
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 473993121u)]
    public partial class SyslogFormatPolicyValue : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// A scalar policy value holding a syslog format code as a 32-bit integer at the start of
        /// its native block.
        /// </summary>
        internal SyslogFormatPolicyValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 473993121u)
        {
        }

        /// <summary>
        /// SyslogReports.Format reaches this overload with the address of its own format field.
        /// </summary>
        internal unsafe SyslogFormatPolicyValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 473993121u)
        {
        }

        protected unsafe SyslogFormatPolicyValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SyslogFormatPolicyValue(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed as a pointer to SmallBlock12, while Value reads through an int pointer at the same
        /// address.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.SmallBlock12* NativePointer() => (global::ksc_settings_compatibility.SmallBlock12*)this.GetNativeValue();

        /// <summary>
        /// Reads or writes the leading int and casts it to or from SyslogFormat. Values outside the
        /// enum's named members pass through both directions without checks.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.SyslogFormat Value { get { int __temp__return_value = *(int*)this.GetNativeValue(); global::System.GC.KeepAlive(this); return (global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.SyslogFormat)__temp__return_value; } set { *(int*)this.GetNativeValue() = (int)value; global::System.GC.KeepAlive(this); } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SyslogFormatPolicyValue other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SyslogFormatPolicyValue;
            if (other == null)
            {
                return false;
            }

            // The format code, Mandatory and Locked must all agree; a difference in any one of
            // them returns false.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                // Both wrappers stay reachable until all three comparisons have read their native
                // memory.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2262761530u)]
    public partial class PolicyValue86df003a : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// A scalar policy value holding a SyslogProtocol code as a 32-bit integer at offset zero
        /// of its block; SyslogReports exposes it as Protocol.
        /// </summary>
        internal PolicyValue86df003a(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2262761530u)
        {
        }

        /// <summary>
        /// Wraps existing native memory at pointer; SyslogReports.Protocol passes the address of
        /// its field.
        /// </summary>
        internal unsafe PolicyValue86df003a(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2262761530u)
        {
        }

        protected unsafe PolicyValue86df003a(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValue86df003a(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed as a pointer to SmallBlock13; the Value accessors below ignore that type and read
        /// the block's first four bytes as an int.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.SmallBlock13* NativePointer() => (global::ksc_settings_compatibility.SmallBlock13*)this.GetNativeValue();

        /// <summary>
        /// Casts the stored int to SyslogProtocol on read and the enum back to int on write. As
        /// with the format value, no range check is applied.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.SyslogProtocol Value { get { int __temp__return_value = *(int*)this.GetNativeValue(); global::System.GC.KeepAlive(this); return (global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.SyslogProtocol)__temp__return_value; } set { *(int*)this.GetNativeValue() = (int)value; global::System.GC.KeepAlive(this); } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue86df003a other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue86df003a;
            if (other == null)
            {
                return false;
            }

            // Equal only when protocol code, Mandatory and Locked all match. Two values with the
            // same protocol but differing Mandatory compare false.
            if (Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked)
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 544591181u)]
    public partial class SyslogReports : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Wraps the native syslog report settings struct: an enable flag, local-copy removal,
        /// format and protocol policy values, primary and secondary endpoints, and timing values.
        /// </summary>
        internal SyslogReports(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 544591181u)
        {
        }

        /// <summary>
        /// Binds to a SyslogReports block at pointer, which the child getters then index into field
        /// by field.
        /// </summary>
        internal unsafe SyslogReports(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 544591181u)
        {
        }

        protected unsafe SyslogReports(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SyslogReports(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the syslog struct, from which each child getter takes the address of
        /// one field.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ApplicationSettings.SyslogReports* NativePointer() => (global::ksc_settings_compatibility.ApplicationSettings.SyslogReports*)this.GetNativeValue();

        /// <summary>
        /// Builds a new view onto the Enabled field each time it is read. The view shares m_holder,
        /// so its lifetime is not tied to this wrapper object.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled { get { global::ksc_settings_compatibility.ApplicationSettings.SyslogReports* __temp__native_return_value = (global::ksc_settings_compatibility.ApplicationSettings.SyslogReports*)this.GetNativeValue(); global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__return_value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&__temp__native_return_value->Enabled)); global::System.GC.KeepAlive(this); return __temp__return_value; } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.SyslogReports other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.SyslogReports;
            if (other == null)
            {
                return false;
            }

            // Eleven member pairs are gathered before any comparison, this side then the other,
            // each as a new wrapper.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_0__ = Enabled;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_1__ = other.Enabled;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_2__ = RemoveLocalCopies;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_3__ = other.RemoveLocalCopies;
            // Format and Protocol are the enum-backed scalar wrappers defined above, so their
            // Equals checks the code plus Mandatory and Locked.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SyslogFormatPolicyValue __temp__condition_value_4__ = Format;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SyslogFormatPolicyValue __temp__condition_value_5__ = other.Format;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue86df003a __temp__condition_value_6__ = Protocol;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue86df003a __temp__condition_value_7__ = other.Protocol;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_8__ = PrimaryServer;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_9__ = other.PrimaryServer;
            // PrimaryPort and SecondaryPort use the same wrapper type as the server fields,
            // PolicyValuebc6f0338, so ports and servers compare with the same Equals.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_10__ = PrimaryPort;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_11__ = other.PrimaryPort;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_12__ = SecondaryServer;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_13__ = other.SecondaryServer;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_14__ = SecondaryPort;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 __temp__condition_value_15__ = other.SecondaryPort;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_16__ = UseSecondary;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_17__ = other.UseSecondary;
            // ConnectionLifetime and ReconnectAttemptDelay use the PolicyValuea211699a type, the
            // same one the report limits use for Period and Size.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_18__ = ConnectionLifetime;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_19__ = other.ConnectionLifetime;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_20__ = ReconnectAttemptDelay;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_21__ = other.ReconnectAttemptDelay;
            // Pairs are compared in the order read, and the first mismatch ends evaluation. For
            // example, equal Enabled, RemoveLocalCopies and Format values but a different Protocol
            // return false without comparing the server, port or timing pairs.
            if (__temp__condition_value_0__.Equals(__temp__condition_value_1__) && __temp__condition_value_2__.Equals(__temp__condition_value_3__) && __temp__condition_value_4__.Equals(__temp__condition_value_5__) && __temp__condition_value_6__.Equals(__temp__condition_value_7__) && __temp__condition_value_8__.Equals(__temp__condition_value_9__) && __temp__condition_value_10__.Equals(__temp__condition_value_11__) && __temp__condition_value_12__.Equals(__temp__condition_value_13__) && __temp__condition_value_14__.Equals(__temp__condition_value_15__) && __temp__condition_value_16__.Equals(__temp__condition_value_17__) && __temp__condition_value_18__.Equals(__temp__condition_value_19__) && __temp__condition_value_20__.Equals(__temp__condition_value_21__))
            {
                // Both wrappers stay reachable until the full chain of child comparisons has
                // finished reading native memory.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                // The false path keeps both wrappers alive too, since a mismatch can arise after
                // several native reads.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }

    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4264748167u)]
    public partial class BackupStoragePeriodLimit : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Wraps a native pair of an enable flag and a period that limits how long backups are
        /// kept.
        /// </summary>
        internal BackupStoragePeriodLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 4264748167u)
        {
        }

        /// <summary>
        /// Binds the wrapper to an existing backup period-limit block at pointer under this class's
        /// fixed id.
        /// </summary>
        internal unsafe BackupStoragePeriodLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 4264748167u)
        {
        }

        protected unsafe BackupStoragePeriodLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected BackupStoragePeriodLimit(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed pointer to the backup limit struct; as with the other NativePointer methods, it
        /// makes no KeepAlive call of its own.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ApplicationSettings.BackupStoragePeriodLimit* NativePointer() => (global::ksc_settings_compatibility.ApplicationSettings.BackupStoragePeriodLimit*)this.GetNativeValue();

        /// <summary>
        /// Returns a new view onto the Enabled field of this block, sharing m_holder with this
        /// wrapper.
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf Enabled { get { global::ksc_settings_compatibility.ApplicationSettings.BackupStoragePeriodLimit* __temp__native_return_value = (global::ksc_settings_compatibility.ApplicationSettings.BackupStoragePeriodLimit*)this.GetNativeValue(); global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__return_value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)(&__temp__native_return_value->Enabled)); global::System.GC.KeepAlive(this); return __temp__return_value; } }

        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.BackupStoragePeriodLimit other = obj as global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.BackupStoragePeriodLimit;
            if (other == null)
            {
                return false;
            }

            // Enabled and Period use the same policy-value types as the report store-period limit,
            // so the two structs compare the same way but are distinct classes with different ids.
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_0__ = Enabled;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf __temp__condition_value_1__ = other.Enabled;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_2__ = Period;
            global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea211699a __temp__condition_value_3__ = other.Period;
            // The as-cast above rejects a ReportsStorePeriodLimit, so a backup limit never equals
            // a report limit even when both fields match.
            if (__temp__condition_value_0__.Equals(__temp__condition_value_1__) && __temp__condition_value_2__.Equals(__temp__condition_value_3__))
            {
                // Both wrappers are kept alive past the native reads in either comparison.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return true;
            }
            else
            {
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(obj);
                global::System.GC.KeepAlive(this);
                return false;
            }
        }
    }
}
