/*
 * Wraps a native struct whose first field, a 32-bit int, is exposed as the unsigned
 * WeakSettingsCount; Equals compares that count, CouldBeFixed and the WeakSettingsInGroup
 * sequence.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    [NativeStructInfo(Id = 79689800u)]
    public partial class WeakSettingsGroupData : EkaStruct, IUnknownStruct
    {
        internal WeakSettingsGroupData(IStructHolder holder)
            : base(holder, 79689800u)
        {
        }

        internal unsafe WeakSettingsGroupData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 79689800u)
        {
        }

        protected unsafe WeakSettingsGroupData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WeakSettingsGroupData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.WeakSettingsGroupData* ToNativePointer()
        {
            return (bl.notification_center.WeakSettingsGroupData*)GetNativeValue();
        }

        /// <summary>
        /// Stored as int and cast to uint both ways, so a native value of -1 reads as 4294967295
        /// and writing 4294967295 stores -1.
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
            // Null and non-matching types both give false before any native field is read.
            WeakSettingsGroupData weakSettingsGroupData = obj as WeakSettingsGroupData;
            if (weakSettingsGroupData == null)
            {
                return false;
            }
            // The count is compared apart from the list, so two groups with equal lists but
            // different counts are unequal; the list comes last and is compared in order by
            // SequenceEqual, so reordering its items breaks equality.
            bool result = WeakSettingsCount == weakSettingsGroupData.WeakSettingsCount && CouldBeFixed == weakSettingsGroupData.CouldBeFixed && WeakSettingsInGroup.SequenceEqual(weakSettingsGroupData.WeakSettingsInGroup);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
