/*
 * Maps a 28-byte native record with a 12-byte string slot at offset 8 and a 4-byte unsigned value
 * at offset 20, using the same pointer-read and helper-write pattern as the other structs.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0xBF8D0000u, Size = 28u)]
    public class FileInfo : PragueStruct
    {
        internal FileInfo(IStructHolder holder) : base(holder)
        {
        }

        protected FileInfo(uint id)
            : base(id)
        {
        }

        /// <summary>
        /// 3213688832 equals 0xBF8D0000, the Id on the attribute, so keep the two matched.
        /// </summary>
        public FileInfo()
            : base(3213688832u)
        {
        }

        public virtual string Path
        {
            get
            {
                // The string slot spans bytes 8 to 19, so Recursive starts at 20; the getter
                // passes a trailing 0 that has no counterpart in the setter.
                string result = GetStringValue(Holder, 8u, 12u, 0u);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                SetStringValue(value, Holder, 8u, 12u);
                GC.KeepAlive(this);
            }
        }

        public virtual uint Recursive
        {
            get
            {
                unsafe
                {
                    IStructHolder structHolder = Holder;
                    int result = *(int*)((nint)structHolder.GetValue() + 20);
                    GC.KeepAlive(structHolder);
                    GC.KeepAlive(this);
                    return (uint)result;
                }
            }
            set
            {
                SetUInt32Value(value, Holder, 20u, 4u);
                GC.KeepAlive(this);
            }
        }
    }
}
