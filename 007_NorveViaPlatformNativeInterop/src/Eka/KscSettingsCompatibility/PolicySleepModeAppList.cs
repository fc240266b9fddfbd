/*
 * Wraps a native policy entry that holds a list of FileAv.SleepModeApp items. Its Value is a list
 * proxy that refers back to the same native field through m_holder. Equality requires identical
 * list contents in the same order, plus equal Mandatory and Locked flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 497564121)]
    public partial class PolicySleepModeAppList : EkaStruct, IUnknownStruct
    {
        internal PolicySleepModeAppList(IStructHolder holder) : base(holder, 497564121) {}

        unsafe internal PolicySleepModeAppList(IStructHolder owner, void* pointer) : base(owner, pointer, 497564121) {}
        unsafe protected PolicySleepModeAppList(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected PolicySleepModeAppList(IStructHolder holder, uint id) : base(holder, id) {}
        /// <summary>
        /// Exposes the block typed as LargeBlock03 for internal callers. The caller must keep this
        /// object alive while using it.
        /// </summary>
        unsafe internal ksc_settings_compatibility.LargeBlock03* NativePointer()
        {
            return (ksc_settings_compatibility.LargeBlock03*)GetNativeValue();
        }

        
        unsafe public IList<FileAv.SleepModeApp> Value
        {
            get
            {
                var pointer = GetNativeValue();
                // The proxy gets a StructHolderFieldReference combining m_holder with the field
                // address, and a new proxy is created on every read.
                var proxy = new FileAvSleepModeAppList(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                return proxy;
            }
                    }
    

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var that = obj as PolicySleepModeAppList;
            if ((object)that == null) return false;

            var thisValue = Value;
            var thatValue = that.Value;
            // SequenceEqual compares lengths and items in order using SleepModeApp.Equals, which
            // compares paths. For example, [A, B] and [B, A] are not equal.
            bool retVal = thisValue.SequenceEqual(thatValue) && Mandatory == that.Mandatory && Locked == that.Locked;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
