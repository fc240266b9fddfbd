/*
 * Maps a 36-byte native record for a registry location, with two 12-byte string slots and two
 * single-byte flags, all read and written at fixed offsets through Holder.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D0100u, Size = 36u)]
    public class RegKeyInfo : PragueStruct
    {
        internal RegKeyInfo(IStructHolder holder) : base(holder)
        {
        }

        protected RegKeyInfo(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// 3213689088 equals 0xBF8D0100, the Id on the attribute, so the two must change together.
        /// </summary>
        public RegKeyInfo()
            : base(3213689088u)
        {
        }
        
        /// <summary>
        /// Registry value name
        /// </summary>
        public virtual string KeyValue
        {
            // KeyValue is declared first, but its slot is 20 to 31, after KeyPath at 8 to 19; the
            // getters pass trailing values 0 and 1 as given.
            get
            {
                string result = GetStringValue(Holder, 20u, 12u, 0u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                SetStringValue(value, Holder, 20u, 12u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Registry path value
        /// </summary>
        public virtual string KeyPath
        {
            get
            {
                string result = GetStringValue(Holder, 8u, 12u, 1u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                SetStringValue(value, Holder, 8u, 12u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A byte, not a bool: the raw value at 32 is returned unchanged, so 2 stays 2. Its width
        /// is 1, unlike the 4-byte uint of the same name in FileInfo.
        /// </summary>
        public virtual byte Recursive
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    byte result = *(byte*)((nint)structHolder.GetValue() + 32);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                SetByteValue(value, Holder, 32u, 1u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Flag that indicates whether reading default registry key value or not
        /// </summary>
        public virtual byte DefaultKeyValue
        {
            // A byte at 33, directly after Recursive; bytes 34 and 35 of the 36-byte Size are not
            // accessed here.
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    byte result = *(byte*)((nint)structHolder.GetValue() + 33);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            set
            {
                SetByteValue(value, Holder, 33u, 1u);
                GC.KeepAlive(this);
            }
        }
    }
}
