/*
 * Wraps a native response record as a managed object over memory reached through GetNativeValue.
 * WhiteApplications reinterprets the 64 bits at the record's address as an unsigned count. Equals
 * compares nine named fields in order and stops at the first mismatch.
 */
#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.CloudInfo
{

    [NativeStructInfo(Id = 2548186210)]
    public partial class ResponseV1 : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal ResponseV1(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2548186210)
        {
        }

        internal unsafe ResponseV1(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2548186210)
        {
        }

        protected unsafe ResponseV1(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ResponseV1(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.cloud_info.Response_v1* GetNativeStructPointer()
        {
            return (ksn.cloud_info.Response_v1*)GetNativeValue();
        }

        public unsafe ulong WhiteApplications
        {
            get
            {
                // Reads eight bytes at offset zero as a signed long. The ulong cast keeps the
                // bits, so a stored -1 reads back as 18446744073709551615.
                long result = *(long*)(GetNativeValue());
                // Keeps the wrapper reachable until the read is done.
                GC.KeepAlive(this);
                return (ulong)result;
            }

            // Writes the value's bits as a long. In the default unchecked context, counts above
            // long.MaxValue land as negative longs and round-trip unchanged through the getter.
            set
            {
                *(long*)(GetNativeValue()) = (long)(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ResponseV1 other = obj as ResponseV1;

            if ((object)other == null)
            {
                return false;
            }

            // The && operator short-circuits, so later fields are read only when every earlier one
            // matched.
            bool result = this.WhiteApplications == other.WhiteApplications &&
            this.MalwareApplications == other.MalwareApplications &&
            this.TotalFiles == other.TotalFiles &&
            this.KnownFilesPercentage == other.KnownFilesPercentage &&
            this.KnownHostsPercentage == other.KnownHostsPercentage &&
            this.ProtectedUsers == other.ProtectedUsers &&
            this.BlockedThreats == other.BlockedThreats &&
            this.ResponseTimestamp == other.ResponseTimestamp &&
            this.CategorizedFileCounter == other.CategorizedFileCounter;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
