/*
 * Presents a native policy value as a managed object whose Value is a list of EventNotifications,
 * and gives it value equality. GetNativePointer views the same address as a SettingsRecord09.
 * Value wraps that address in a field reference on this object's holder and passes it to an
 * EventNotificationsList.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{

    [Details.NativeStructInfo(Id = 0x000000001B6C0BD4u)]
    public partial class PolicyValue1b6c0bd4 : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal PolicyValue1b6c0bd4(Details.IStructHolder holder) : base(holder, 0x000000001B6C0BD4u) { }
        internal unsafe PolicyValue1b6c0bd4(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x000000001B6C0BD4u) { }
        protected unsafe PolicyValue1b6c0bd4(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected PolicyValue1b6c0bd4(Details.IStructHolder holder, uint id) : base(holder, id) { }
        internal unsafe ksc_settings_compatibility.SettingsRecord09* GetNativePointer() { return (ksc_settings_compatibility.SettingsRecord09*)GetNativeValue(); }

        /// <summary>
        /// A fresh list wrapper is created on every read, around a reference to the field at this
        /// struct's address.
        /// </summary>
        public unsafe System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.EventNotifications> Value { get { var p_v = GetNativeValue(); var res = ( new Details.EventNotificationsList(new Details.StructHolderFieldReference(m_holder, (void*)p_v)) ); GC.KeepAlive(this); return res;; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var iunknown = obj as PolicyValue1b6c0bd4;
            if (iunknown == null)
            {
                return false;
            }
            // SequenceEqual needs equal counts and pairwise-equal items in the same order, using
            // EventNotifications.Equals, so lists [a,b] and [b,a] differ. Mandatory and Locked
            // must then match exactly.
            var result =     Value.SequenceEqual(iunknown.Value)
                  &&     Mandatory == iunknown.Mandatory
                  &&     Locked == iunknown.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
