/*
 * Wraps a native process access exclusion rule held by an IStructHolder, exposing its RuleSettings
 * view and deep equality across the process, file and handle members. Constructors forward the
 * holder, an optional native address and a struct id to EkaStruct. Each getter reads the address
 * through GetNativeValue. Each getter then calls GC.KeepAlive so the wrapper outlives its use of
 * native memory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;
using NativeLayouts.types;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    [NativeStructInfo(Id = 4226310480)]
    public partial class ProcessAccessRule : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id to this type's own; the protected pair exist so a
        /// subclass can pass a different id.
        /// </summary>
        internal ProcessAccessRule(IStructHolder holder)
            : base(holder, 4226310480U)
        {
        }

    internal unsafe ProcessAccessRule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4226310480U)
        {
        }

    protected unsafe ProcessAccessRule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected ProcessAccessRule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// Gives the stored address its generated layout type without copying; the result is only
    /// usable while this wrapper and its holder keep the memory.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ExclusionsSettings.ProcessAccessRule* ToNativePointer()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.ProcessAccessRule*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe RuleSettings RuleSettings
        {
            get
            {
                          // The RuleSettings returned here is a new wrapper per call, built over
                          // the same address as the rule itself.
                          var value = (ksc_settings_compatibility.ExclusionsSettings.ProcessAccessRule*) this.GetNativeValue();
                          var tmp = new RuleSettings(m_holder, value);
                          GC.KeepAlive(this);
                          return tmp;
            }
        }
        #endregion

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null or a non-matching type returns false straight away, before any native member is
            // touched.
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as ProcessAccessRule;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // Fifteen members are checked in this order: RuleSettings and the ten process, file
            // and handle members use Equals, while RuleName, RequestedAccess, OperationType and
            // CallTrace use ==. A mismatch in RequestedAccess, the thirteenth, returns false
            // without reading OperationType or CallTrace.
            if ((RuleSettings.Equals(t.RuleSettings))
            && (RuleName == t.RuleName)
            && (Process.Equals(t.Process))
            && (File.Equals(t.File))
            && (ParentProcess.Equals(t.ParentProcess))
            && (ParentFile.Equals(t.ParentFile))
            && (TargetProcess.Equals(t.TargetProcess))
            && (TargetFile.Equals(t.TargetFile))
            && (SourceHandleProcess.Equals(t.SourceHandleProcess))
            && (SourceHandleFile.Equals(t.SourceHandleFile))
            && (TargetHandleProcess.Equals(t.TargetHandleProcess))
            && (TargetHandleFile.Equals(t.TargetHandleFile))
            && (RequestedAccess == t.RequestedAccess)
            && (OperationType == t.OperationType)
            && (CallTrace == t.CallTrace))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both objects reachable until all fifteen reads above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
        
            return result;
        }
    }
}
