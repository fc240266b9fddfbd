/*
 * Wraps a native code-injection exclusion rule held by an IStructHolder. It exposes the rule's
 * RuleSettings as a managed wrapper and compares two rules field by field. Constructors attach the
 * wrapper to a holder alone or to a holder plus a raw address, and typed access goes through
 * GetNativeValue cast to the native struct pointer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.ExclusionsSettings.CodeInjectionRule" />
    [NativeStructInfo(Id = 62699083U)]
    public partial class CodeInjectionRule : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Attaches to the holder alone and passes the base the same id that the NativeStructInfo
        /// attribute carries.
        /// </summary>
        internal CodeInjectionRule(IStructHolder holder) : base(holder, 62699083U)
        {
        }

        internal unsafe CodeInjectionRule(IStructHolder owner, void* pointer) : base(owner, pointer, 62699083U)
        {
        }

        /// <summary>
        /// The protected overloads let a derived class pass its own struct id instead of the fixed
        /// one.
        /// </summary>
        protected unsafe CodeInjectionRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected CodeInjectionRule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        internal unsafe global::ksc_settings_compatibility.ExclusionsSettings.CodeInjectionRule* NativePointer()
        {
            return (global::ksc_settings_compatibility.ExclusionsSettings.CodeInjectionRule*)base.GetNativeValue();
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RuleSettings RuleSettings {
            get   
            {
                // Builds a new RuleSettings wrapper from this rule's native pointer on every call,
                // sharing this object's holder. KeepAlive keeps this wrapper reachable until the
                // address has been handed over.
                var _local = (global::ksc_settings_compatibility.ExclusionsSettings.CodeInjectionRule*)base.GetNativeValue();
                var _r =  new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RuleSettings(base.m_holder, _local);

                GC.KeepAlive(this);
                return _r;
            }
        }

        /// <summary>
        /// U1 marshals the boolean result as a single byte when the method is called across the
        /// native boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                 return false;
            }
            // `as` yields null for an object of any other type, so such an argument compares
            // unequal instead of throwing.
            var other = obj as CodeInjectionRule;
            if (other == null)
            {
                 return false;
            }
            
            // Fields are checked in order and the && chain stops at the first mismatch. Nested
            // values such as RuleSettings go through Equals, because the getter returns a fresh
            // wrapper on each read.
            var r = RuleSettings.Equals (other.RuleSettings)
                 && RuleName == other.RuleName
                 && Process.Equals (other.Process)
                 && File.Equals (other.File)
                 && ParentProcess.Equals (other.ParentProcess)
                 && ParentFile.Equals (other.ParentFile)
                 && AccessMethod == other.AccessMethod
                 && CallTrace == other.CallTrace
                 && ModifiedCommandLine == other.ModifiedCommandLine
                 && InjectedAddress == other.InjectedAddress
                 && InjectedDllImageName == other.InjectedDllImageName
                 && InjectedDllImagePath == other.InjectedDllImagePath;

            // Keeps both wrappers reachable until all the native reads above have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }

    }
}
