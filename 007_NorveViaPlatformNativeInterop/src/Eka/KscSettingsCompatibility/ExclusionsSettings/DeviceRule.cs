/*
 * Wraps a native device exclusion rule owned by an IStructHolder, exposing its RuleSettings view
 * and value equality. Constructors hand the holder, an optional native address and the struct id
 * to EkaStruct. Properties re-read GetNativeValue on every access. GC.KeepAlive follows each read
 * so the wrapper stays reachable until the native data has been used.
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
    [NativeStructInfo(Id = 3152564154)]
    public partial class DeviceRule : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id to this type's own value; the protected pair take
        /// an id so a derived type can pass its own.
        /// </summary>
        internal DeviceRule(IStructHolder holder)
            : base(holder, 3152564154U)
        {
        }

    internal unsafe DeviceRule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3152564154U)
        {
        }

    protected unsafe DeviceRule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected DeviceRule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// Reinterprets the untyped native address as the generated layout; callers must keep this
    /// wrapper reachable while they use the returned pointer.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ExclusionsSettings.DeviceRule* ToNativePointer()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.DeviceRule*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe RuleSettings RuleSettings
        {
            get
            {
                          // A new RuleSettings is built on each get, over the rule's own native
                          // address rather than an offset into it.
                          var value = (ksc_settings_compatibility.ExclusionsSettings.DeviceRule*) this.GetNativeValue();
                          var tmp = new RuleSettings(m_holder, value);
                          GC.KeepAlive(this);
                          return tmp;
            }
        }
        #endregion

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null, or an object that is neither a DeviceRule nor a subclass of it, returns false
            // before any native data is read.
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as DeviceRule;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // && stops at the first differing pair, so two rules that differ only in DeviceId
            // never read DeviceName, DevicePath or IsSystemDrive.
            if ((RuleSettings.Equals(t.RuleSettings))
            && (RuleName == t.RuleName)
            && (DeviceOperationType == t.DeviceOperationType)
            && (DeviceType == t.DeviceType)
            && (DeviceId == t.DeviceId)
            && (DeviceName == t.DeviceName)
            && (DevicePath == t.DevicePath)
            && (IsSystemDrive == t.IsSystemDrive))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
        
            return result;
        }
    }
}
