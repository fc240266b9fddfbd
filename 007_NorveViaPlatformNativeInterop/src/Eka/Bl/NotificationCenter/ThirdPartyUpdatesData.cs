/*
 * Wraps a native struct whose first field, a 32-bit count, is exposed as NumberOfCriticalFixes,
 * and compares two wrappers by that count and NumberOfUpdates.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    [NativeStructInfo(Id = 1938469861u)]
    public partial class ThirdPartyUpdatesData : EkaStruct, IUnknownStruct
    {
        internal ThirdPartyUpdatesData(IStructHolder holder)
            : base(holder, 1938469861u)
        {
        }

        internal unsafe ThirdPartyUpdatesData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1938469861u)
        {
        }

        protected unsafe ThirdPartyUpdatesData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ThirdPartyUpdatesData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.notification_center.ThirdPartyUpdatesData* ToNativePointer()
        {
            return (bl.notification_center.ThirdPartyUpdatesData*)GetNativeValue();
        }

        /// <summary>
        /// The native field is a signed int surfaced as uint; in the default unchecked context the
        /// casts just reinterpret bits, e.g. setting 3000000000 stores -1294967296 and reading
        /// gives 3000000000 back.
        /// </summary>
        public unsafe uint NumberOfCriticalFixes
        {
            get
            {
                // Read directly from native memory on every access, so values written on the
                // native side are seen without any refresh.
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
            // Any argument that is not a ThirdPartyUpdatesData fails the 'as' cast and returns
            // false.
            ThirdPartyUpdatesData thirdPartyUpdatesData = obj as ThirdPartyUpdatesData;
            if (thirdPartyUpdatesData == null)
            {
                return false;
            }
            // Both counts must match; NumberOfUpdates is read only when the NumberOfCriticalFixes
            // values agree.
            bool result = NumberOfCriticalFixes == thirdPartyUpdatesData.NumberOfCriticalFixes && NumberOfUpdates == thirdPartyUpdatesData.NumberOfUpdates;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
