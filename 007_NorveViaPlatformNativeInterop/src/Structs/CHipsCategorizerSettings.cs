/*
 * Settings record of 0x38 bytes exposing two string paths and a 32-bit frame size. Each get
 * performs a fresh read from Holder and each set writes straight back through NativeFieldAccessor,
 * so nothing is held in the managed object between calls.
 */
using System;

using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D4200, Size = 0x38)]
    public class CHipsCategorizerSettings : PragueStruct
    {

        internal CHipsCategorizerSettings(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Serves derived classes, which pass their own struct id instead of the 0xBF8D4200 that
        /// the public constructor uses.
        /// </summary>
        protected CHipsCategorizerSettings(uint id)
            : base(id)
        {
        }

        public CHipsCategorizerSettings()
            : base(0xBF8D4200)
        {
        }

        public virtual string CategoryIndexPath
        {
            get
            {
                string retValue = NativeFieldAccessor.ReadString(this.Holder, 0x0010, 0x0010, 0x00000000);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteString(value, this.Holder, 0x0010, 0x0010);
                GC.KeepAlive(this);
            }
        }

        public virtual string CacheFilePath
        {
            get
            {
                // Each string slot is 0x10 bytes wide, so CategoryIndexPath takes 0x10–0x1F and
                // CacheFilePath takes 0x20–0x2F.
                string retValue = NativeFieldAccessor.ReadString(this.Holder, 0x0020, 0x0010, 0x00000001);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteString(value, this.Holder, 0x0020, 0x0010);
                GC.KeepAlive(this);
            }
        }

        public virtual System.UInt32 FrameSize
        {
            get
            {
                // FrameSize sits at 0x30 right after the two strings, and its four bytes end at
                // 0x34, inside the declared Size of 0x38.
                System.UInt32 retValue = NativeFieldAccessor.ReadUInt32(this.Holder, 0x0030, 0x0004, 0x00000002);
                GC.KeepAlive(this);
                return retValue;
            }
            set
            {
                NativeFieldAccessor.WriteUInt32(value, this.Holder, 0x0030, 0x0004);
                GC.KeepAlive(this);
            }
        }
    }
}
