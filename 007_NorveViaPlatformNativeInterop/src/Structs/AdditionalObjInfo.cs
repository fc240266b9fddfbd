/*
 * Managed view of a 0x28-byte native record holding a 32-bit object type and a string name. Each
 * property reads or writes its slot in Holder at a fixed byte offset through NativeFieldAccessor,
 * and nothing is cached in the wrapper.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D1C00, Size = 0x28)]
    public class AdditionalObjInfo : PragueStruct
    {

        /// <summary>
        /// Wraps storage that already exists in holder, while the public constructor instead passes
        /// the same value as the attribute's Id to the base constructor.
        /// </summary>
        internal AdditionalObjInfo(IStructHolder holder)
            : base(holder)
        {
        }

        protected AdditionalObjInfo(uint id)
            : base(id)
        {
        }

        public AdditionalObjInfo()
            : base(0xBF8D1C00)
        {
        }

        public virtual System.UInt32 ObjectType
        {
            get
            {
                // ObjectType spans 0x10–0x13 and ObjectName takes the 0x10 bytes at 0x18–0x27,
                // ending exactly at Size 0x28.
                System.UInt32 retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0010, 0x0004, 0x00000000);
                // Keeps this wrapper reachable until the native read has returned, so the garbage
                // collector cannot reclaim it while Holder is still in use.
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0010, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual string ObjectName
        {
            get
            {
                string retValue = NativeFieldAccessor.ReadString(this.Holder, 0x0018, 0x0010, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteString(value, this.Holder, 0x0018, 0x0010);
                GC.KeepAlive(this);
            }
        }
    }
}
