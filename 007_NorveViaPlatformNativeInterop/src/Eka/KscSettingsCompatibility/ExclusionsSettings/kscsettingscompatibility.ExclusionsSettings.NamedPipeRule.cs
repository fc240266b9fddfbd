/*
 * Wraps a native named-pipe exclusion rule owned by an IStructHolder. It exposes the rule's
 * RuleSettings through a managed wrapper and gives rules value equality over their name, pipe
 * name, operation type, and process and file conditions.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.ExclusionsSettings.NamedPipeRule" />
    [NativeStructInfo(Id = 3584658642U)]
    public partial class NamedPipeRule : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Binds to the holder with the id from the NativeStructInfo attribute.
        /// </summary>
        internal NamedPipeRule(IStructHolder holder) : base(holder, 3584658642U)
        {
        }

        internal unsafe NamedPipeRule(IStructHolder owner, void* pointer) : base(owner, pointer, 3584658642U)
        {
        }

        /// <summary>
        /// The protected overloads let a derived class pass its own id.
        /// </summary>
        protected unsafe NamedPipeRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected NamedPipeRule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        internal unsafe global::ksc_settings_compatibility.ExclusionsSettings.NamedPipeRule* NativePointer()
        {
            return (global::ksc_settings_compatibility.ExclusionsSettings.NamedPipeRule*)base.GetNativeValue();
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RuleSettings RuleSettings {
            get   
            {
                // Creates a new RuleSettings wrapper from this rule's pointer on every call,
                // sharing the holder. KeepAlive keeps this object alive until the wrapper holds
                // the address.
                var _local = (global::ksc_settings_compatibility.ExclusionsSettings.NamedPipeRule*)base.GetNativeValue();
                var _r =  new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RuleSettings(base.m_holder, _local);

                GC.KeepAlive(this);
                return _r;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                 return false;
            }
            // `as` turns an argument of any other type into null, which then yields false.
            var other = obj as NamedPipeRule;
            if (other == null)
            {
                 return false;
            }
            
            // Nested values are compared with Equals and the rest with ==. Evaluation stops at the
            // first difference, so two rules whose RuleSettings differ never read their pipe
            // names.
            var r = RuleSettings.Equals (other.RuleSettings)
                 && RuleName == other.RuleName
                 && PipeName == other.PipeName
                 && OperationType == other.OperationType
                 && Process.Equals (other.Process)
                 && File.Equals (other.File)
                 && ParentProcess.Equals (other.ParentProcess)
                 && ParentFile.Equals (other.ParentFile);

            // Holds both objects reachable until the native reads above are complete.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }

    }
}
