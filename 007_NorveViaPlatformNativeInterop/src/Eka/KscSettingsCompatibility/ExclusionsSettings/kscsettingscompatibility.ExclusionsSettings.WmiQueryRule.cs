/*
 * Wraps a native WMI query exclusion rule from an IStructHolder and gives access to its
 * RuleSettings. Equals compares fifteen fields: the process and file conditions, the operation
 * type, the remote flag, the machine and user names, the query text, the namespace, and the filter
 * and consumer details.
 */
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    using System;
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    /// <seealso cref="ksc_settings_compatibility.ExclusionsSettings.WmiQueryRule" />
    [NativeStructInfo(Id = 3142817991U)]
    public partial class WmiQueryRule : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct 
    {
        /// <summary>
        /// Binds to the holder with the id from the NativeStructInfo attribute.
        /// </summary>
        internal WmiQueryRule(IStructHolder holder) : base(holder, 3142817991U)
        {
        }

        internal unsafe WmiQueryRule(IStructHolder owner, void* pointer) : base(owner, pointer, 3142817991U)
        {
        }

        /// <summary>
        /// The protected overloads let a derived class pass a different id to the base.
        /// </summary>
        protected unsafe WmiQueryRule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected WmiQueryRule(IStructHolder holder, uint id) : base(holder, id)
        {
        }

 
        /// <summary>
        /// Returns the holder's native value as the typed WMI rule pointer.
        /// </summary>
        internal unsafe global::ksc_settings_compatibility.ExclusionsSettings.WmiQueryRule* NativePointer()
        {
            return (global::ksc_settings_compatibility.ExclusionsSettings.WmiQueryRule*)base.GetNativeValue();
        }

        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RuleSettings RuleSettings {
            get   
            {
                // Each call wraps this rule's pointer in a new RuleSettings sharing the holder,
                // and keeps this object alive until that is done.
                var _local = (global::ksc_settings_compatibility.ExclusionsSettings.WmiQueryRule*)base.GetNativeValue();
                var _r =  new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.RuleSettings(base.m_holder, _local);

                GC.KeepAlive(this);
                return _r;
            }
        }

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
            // A non-matching type becomes null through `as` and compares unequal.
            var other = obj as WmiQueryRule;
            if (other == null)
            {
                 return false;
            }
            
            // The && chain evaluates the fields left to right and stops at the first difference.
            // Nested values use Equals and the remaining fields use ==.
            var r = RuleSettings.Equals (other.RuleSettings)
                 && RuleName == other.RuleName
                 && Process.Equals (other.Process)
                 && File.Equals (other.File)
                 && ParentProcess.Equals (other.ParentProcess)
                 && ParentFile.Equals (other.ParentFile)
                 && WmiOperationType == other.WmiOperationType
                 && IsRemote == other.IsRemote
                 && WmiMachineName == other.WmiMachineName
                 && WmiUserName == other.WmiUserName
                 && WmiQuery == other.WmiQuery
                 && WmiNamespaceName == other.WmiNamespaceName
                 && WmiFilterName == other.WmiFilterName
                 && WmiConsumerName == other.WmiConsumerName
                 && WmiConsumerText == other.WmiConsumerText;

            // Keeps both objects reachable until all the reads above have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return r;
        }

    }
}
