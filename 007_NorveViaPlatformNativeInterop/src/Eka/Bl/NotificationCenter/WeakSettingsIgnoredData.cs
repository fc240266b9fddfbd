/*
 * Wraps a native struct whose first field, a 32-bit int, is exposed as the unsigned
 * WeakSettingsCount, which is also the only thing Equals compares.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    /// <summary>
    /// The class is not partial, so the count is the single value this wrapper adds to EkaStruct.
    /// </summary>
    [NativeStructInfo(Id = 2980883518u)]
    public class WeakSettingsIgnoredData : EkaStruct, IUnknownStruct
    {
        internal WeakSettingsIgnoredData(IStructHolder holder)
            : base(holder, 2980883518u)
        {
        }

        internal unsafe WeakSettingsIgnoredData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2980883518u)
        {
        }

        protected unsafe WeakSettingsIgnoredData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WeakSettingsIgnoredData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.WeakSettingsIgnoredData* ToNativePointer()
        {
            return (bl.notification_center.WeakSettingsIgnoredData*)GetNativeValue();
        }

        /// <summary>
        /// The uint view reinterprets the stored int: writing 4294967295 stores -1, and a native -1
        /// reads back as 4294967295.
        /// </summary>
        public unsafe uint WeakSettingsCount
        {
            get
            {
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)GetNativeValue() = (int)value;
                GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            WeakSettingsIgnoredData weakSettingsIgnoredData = obj as WeakSettingsIgnoredData;
            if (weakSettingsIgnoredData == null)
            {
                return false;
            }
            // Only the count decides equality: two wrappers with count 2 are equal no matter what
            // else their native structs hold.
            bool result = WeakSettingsCount == weakSettingsIgnoredData.WeakSettingsCount;
            // Keeps both wrappers reachable until the comparison is done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
