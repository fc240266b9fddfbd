/*
 * Wraps a native struct with a fixed id as an EkaStruct, offering a typed pointer to it and value
 * equality over its BrinenoUnboundReason and KeyType properties.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 1598357220u)]
    public partial class BlockedLicenseBalloonData : EkaStruct, IUnknownStruct
    {
        internal BlockedLicenseBalloonData(IStructHolder holder)
            : base(holder, 1598357220u)
        {
        }

        internal unsafe BlockedLicenseBalloonData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1598357220u)
        {
        }

        /// <summary>
        /// The protected constructors take the id as a parameter, so a derived type can bind to its
        /// own native struct id instead of this one.
        /// </summary>
        protected unsafe BlockedLicenseBalloonData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected BlockedLicenseBalloonData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.BlockedLicenseBalloonData* ToNativePointer()
        {
            return (bl.BlockedLicenseBalloonData*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Using 'as' lets subclasses match too; any other type gives null and so false.
            BlockedLicenseBalloonData blockedLicenseBalloonData = obj as BlockedLicenseBalloonData;
            if (blockedLicenseBalloonData == null)
            {
                return false;
            }
            bool result = BrinenoUnboundReason == blockedLicenseBalloonData.BrinenoUnboundReason && KeyType == blockedLicenseBalloonData.KeyType;
            // Keeping both wrappers reachable until here means neither can be collected while its
            // native fields are still being read.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
