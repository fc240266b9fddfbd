/*
 * Wraps a native EDR exclusions settings struct whose Equals compares eleven rule collections,
 * from process and file rules through to code-injection and registry-change rules. ProcessRules
 * can be read as a new wrapper over this struct's address or replaced through a native routine.
 * Typed access reinterprets the holder's native value as the struct pointer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings" />
    [NativeStructInfo(Id = 665626437U)]
    public partial class EDRExclusionsSettings : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Attaches to the holder alone, with the id from the NativeStructInfo attribute.
        /// </summary>
        internal EDRExclusionsSettings(IStructHolder holder) : base(holder, 665626437U)
        {
        }

        internal unsafe EDRExclusionsSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 665626437U)
        {
        }

        /// <summary>
        /// The protected overloads let a derived class give the base a different struct id.
        /// </summary>
        protected unsafe EDRExclusionsSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected EDRExclusionsSettings(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        /// <summary>
        /// Returns the holder's native value reinterpreted as the typed settings pointer, for
        /// callers inside the assembly.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings* NativePointer()
        {
            return (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)base.GetNativeValue();
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessRules ProcessRules {
            get   
            {
                // Each read returns a distinct ProcessRules wrapper over this struct's address
                // that shares this holder. Two reads therefore give two wrapper objects, not one
                // cached instance.
                var _local = (global::ksc_settings_compatibility.ExclusionsSettings.EDRExclusionsSettings*)base.GetNativeValue();
                var _r =  new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.ProcessRules(base.m_holder, _local);

                GC.KeepAlive(this);
                return _r;
            }
            set   
            {
                // The setter does not store the wrapper. It takes the value's native address and
                // passes it to Module1.qme, together with this object's native address cast to a
                // ProcessRules pointer.
                var _rptr = value.NativeValue;
                NorveVia.Platform.NativeInterop.Details.Module1.qme((global::ksc_settings_compatibility.ExclusionsSettings.ProcessRules*)this.GetNativeValue(), (global::ksc_settings_compatibility.ExclusionsSettings.ProcessRules*)_rptr);
                // Keeps this object and the value reachable until the native call returns, because
                // only raw addresses were passed to it.
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }        }

        /// <summary>
        /// U1 marshals the boolean result as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                 return false;
            }
            // A null argument or one of another type gives false rather than an exception.
            var other = obj as EDRExclusionsSettings;
            if (other == null)
            {
                 return false;
            }
            
            // Each collection is compared through its own Equals. The && chain stops at the first
            // collection that differs, so later collections are never read in that case.
            var r = ProcessRules.Equals (other.ProcessRules)
                 && FileRules.Equals (other.FileRules)
                 && NetworkCommunicationRules.Equals (other.NetworkCommunicationRules)
                 && DnsLookupRules.Equals (other.DnsLookupRules)
                 && DeviceRules.Equals (other.DeviceRules)
                 && LdapSearchRules.Equals (other.LdapSearchRules)
                 && ProcessAccessRules.Equals (other.ProcessAccessRules)
                 && WmiQueryRules.Equals (other.WmiQueryRules)
                 && NamedPipeRules.Equals (other.NamedPipeRules)
                 && CodeInjectionRules.Equals (other.CodeInjectionRules)
                 && RegistryChangeRules.Equals (other.RegistryChangeRules);

            // Keeps both objects reachable until every native read above is done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }

    }
}
