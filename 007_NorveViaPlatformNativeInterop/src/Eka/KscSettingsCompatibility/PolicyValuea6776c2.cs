/*
 * Wraps a native policy value whose leading int holds an EventSeverity, read and written in place.
 * Two policies are equal when severity, Mandatory and Locked all match.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.SystemIntegrityMonitor;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    [NativeStructInfo(Id = 0xA6776C2)]
    public partial class PolicyValuea6776c2 : EkaStruct, IUnknownStruct
    {
         internal PolicyValuea6776c2(IStructHolder holder): base(holder, 0xA6776C2)
        {
        }

        /// <summary>
        /// This constructor wraps memory the holder already owns. The id 0xA6776C2 matches the
        /// NativeStructInfo attribute.
        /// </summary>
        internal unsafe PolicyValuea6776c2(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA6776C2)
        {
        }

        protected unsafe PolicyValuea6776c2(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected PolicyValuea6776c2(IStructHolder holder, uint id): base(holder, id)
        {
        }

        internal unsafe ksc_settings_compatibility.SmallBlock39* GetNativePointer()
        {
            return (ksc_settings_compatibility.SmallBlock39*)GetNativeValue();
        }

        public unsafe EventSeverity Value
        {
            get {
                // The int is cast without checking, so an out-of-range native value such as 9 is
                // returned as (EventSeverity)9.
                var raw = *(int*)GetNativeValue();
                System.GC.KeepAlive(this);
                return (EventSeverity)raw;
            }

            // The setter writes directly to native memory. Other wrappers over the same block see
            // the new severity immediately.
            set {
                *(int*)GetNativeValue() = (int)value;
                System.GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A null or foreign-typed argument yields false. Subclasses pass the `as` cast and are
            // compared normally.
            PolicyValuea6776c2 other = obj as PolicyValuea6776c2;
            if (other == null)
            {
                return false;
            }
            bool result = Value == other.Value && Mandatory == other.Mandatory && Locked == other.Locked;
            // This keeps this wrapper and obj reachable until after the final native read.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
