/*
 * Fixed 0x30-byte record carrying a process id and three 64-bit identifiers. The class only maps
 * these four values onto offsets in Holder through NativeFieldAccessor. An instance either wraps
 * existing storage through the internal constructor or is created with the type's own id through
 * the public one.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Структура для отправки в драйвер hook'а смены группы приложения.
    /// </summary>
    [NativeStructInfo(Id = 0xBF8D3F00, Size = 0x30)]
    public class CHipsChangeAppGroup : PragueStruct
    {

        /// <summary>
        /// Wraps a holder that already contains the native data, and this constructor sets no
        /// fields.
        /// </summary>
        internal CHipsChangeAppGroup(IStructHolder holder)
            : base(holder)
        {
        }

        protected CHipsChangeAppGroup(uint id)
            : base(id)
        {
        }

        public CHipsChangeAppGroup()
            : base(0xBF8D3F00)
        {
        }

        public virtual System.UInt32 PID
        {
            get
            {
                // PID is the only 32-bit field, and bytes 0x14–0x17 are left unread so that GrID
                // starts on the 8-byte boundary 0x18.
                System.UInt32 retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0010, 0x0004, 0x00000000);
                // As in every accessor here, this keeps the wrapper alive until the holder access
                // has finished.
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0010, 0x0004);
                GC.KeepAlive(this);
            }
        }

        public virtual System.UInt64 GrID
        {
            get
            {
                System.UInt64 retValue = NativeFieldAccessor.ReadUInt64(this.Holder, 0x0018, 0x0008, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt64(value, this.Holder, 0x0018, 0x0008);
                GC.KeepAlive(this);
            }
        }

        public virtual System.UInt64 ChainID
        {
            get
            {
                // The three UInt64 values are packed back to back, with GrID at 0x18, ChainID at
                // 0x20 and AppID at 0x28. AppID's eight bytes end exactly at Size 0x30.
                System.UInt64 retValue = NativeFieldAccessor.ReadUInt64(this.Holder, 0x0020, 0x0008, 0x00000002);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt64(value, this.Holder, 0x0020, 0x0008);
                GC.KeepAlive(this);
            }
        }

        public virtual System.UInt64 AppID
        {
            get
            {
                System.UInt64 retValue = NativeFieldAccessor.ReadUInt64(this.Holder, 0x0028, 0x0008, 0x00000003);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt64(value, this.Holder, 0x0028, 0x0008);
                GC.KeepAlive(this);
            }
        }
    }
}
