/*
 * Wraps a native registry-change exclusion rule held by an IStructHolder. It exposes the rule's
 * RuleSettings as a fresh wrapper on each read. Equality covers the rule name, the process and
 * file conditions, the registry path, the value name and data, the operation type and the registry
 * file name.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.ExclusionsSettings.RegistryChangeRule" />
    [NativeStructInfo(Id = 1939064388U)]
    public partial class RegistryChangeRule : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Binds to the holder alone and passes the base the id that the NativeStructInfo attribute
        /// also carries.
        /// </summary>
        internal RegistryChangeRule(IStructHolder holder) : base(holder, 1939064388U)
        {
        }

        internal unsafe RegistryChangeRule(IStructHolder owner, void* pointer) : base(owner, pointer, 1939064388U)
        {
        }

        /// <summary>
        /// The protected constructors let a derived type supply a different id.
        /// </summary>
        protected unsafe RegistryChangeRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RegistryChangeRule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        /// <summary>
        /// Reinterprets the holder's native value as the typed registry-change rule pointer.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ExclusionsSettings.RegistryChangeRule* NativePointer()
        {
            return (global::ksc_settings_compatibility.ExclusionsSettings.RegistryChangeRule*)base.GetNativeValue();
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RuleSettings RuleSettings {
            get   
            {
                // Builds a new RuleSettings wrapper from this rule's pointer on each read, using
                // the same holder.
                var _local = (global::ksc_settings_compatibility.ExclusionsSettings.RegistryChangeRule*)base.GetNativeValue();
                var _r =  new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RuleSettings(base.m_holder, _local);

                GC.KeepAlive(this);
                return _r;
            }
        }

        /// <summary>
        /// The U1 attribute marshals the bool result as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                 return false;
            }
            // A null argument is rejected above, and an argument of another type becomes null here
            // and is rejected below.
            var other = obj as RegistryChangeRule;
            if (other == null)
            {
                 return false;
            }
            
            // Fields are checked in order and the chain ends at the first mismatch. For example,
            // two rules that differ only in RegistryFileFullName read every other field before
            // returning false.
            var r = RuleSettings.Equals (other.RuleSettings)
                 && RuleName == other.RuleName
                 && Process.Equals (other.Process)
                 && File.Equals (other.File)
                 && ParentProcess.Equals (other.ParentProcess)
                 && ParentFile.Equals (other.ParentFile)
                 && Path == other.Path
                 && ValueName == other.ValueName
                 && ValueData == other.ValueData
                 && OperationType == other.OperationType
                 && RegistryFileFullName == other.RegistryFileFullName;

            // Keeps both wrappers alive until the last native read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }

    }
}
