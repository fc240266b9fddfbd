/*
 * Wraps a native user-interaction settings struct and compares two instances by their five
 * settings. EnableLocalInterface converts the struct address into a PolicyValuea0fc73cf wrapper
 * bound to the same holder, so the wrapper and this object read one region of native memory.
 * Equals runs these accessors on both objects and combines the results.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings
{

    [Details.NativeStructInfo(Id = 0x000000002AC1B2CEu)]
    public partial class UserInteraction : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal UserInteraction(Details.IStructHolder holder) : base(holder, 0x000000002AC1B2CEu) { }
        internal unsafe UserInteraction(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x000000002AC1B2CEu) { }
        protected unsafe UserInteraction(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected UserInteraction(Details.IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.ApplicationSettings.UserInteraction* GetNativePointer() { return (ksc_settings_compatibility.ApplicationSettings.UserInteraction*)GetNativeValue(); }

        /// <summary>
        /// A new wrapper is built on every get, so two reads never return the same reference,
        /// although both point at the same native data.
        /// </summary>
        public unsafe NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf EnableLocalInterface { get { var p_v = (ksc_settings_compatibility.ApplicationSettings.UserInteraction*)GetNativeValue(); var res = new NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (void*)p_v); GC.KeepAlive(this); return res; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Objects of a derived type pass this cast. Any other type ends the comparison with
            // false.
            var iunknown = obj as UserInteraction;
            if (iunknown == null)
            {
                return false;
            }
            // The settings are checked in order with &&, so a difference in EnableLocalInterface
            // skips reading the other four.
            var result =     EnableLocalInterface.Equals(iunknown.EnableLocalInterface)
                  &&     UseSimplifiedInterface.Equals(iunknown.UseSimplifiedInterface)
                  &&     EnableInteractiveMode.Equals(iunknown.EnableInteractiveMode)
                  &&     HideActivityMonitor.Equals(iunknown.HideActivityMonitor)
                  &&     DeleteSuspicious.Equals(iunknown.DeleteSuspicious);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
