/*
 * Maps native struct id 3696922239 to scan progress figures. Current and Total are 32-bit values
 * at offsets 0 and 4, and ProgressText is built from the native string at offset 8 through
 * Module1.yhn. Current and Total can be written through the holder's memory, but ProgressText is
 * read-only. Equality requires all three to match.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    [NativeStructInfo(Id = 3696922239)]
    public class RegistryScanTaskStatistics : EkaStruct, IUnknownStruct
    {
        internal RegistryScanTaskStatistics(IStructHolder holder) : base(holder, 3696922239)
        { }

        internal unsafe RegistryScanTaskStatistics(IStructHolder owner, void* pointer) : base(owner, pointer, 3696922239)
        { }

        protected unsafe RegistryScanTaskStatistics(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        { }

        protected RegistryScanTaskStatistics(IStructHolder holder, uint id) : base(holder, id)
        { }

        internal unsafe performance_tools.RegistryScanTaskStatistics* v()
        {
            return ((performance_tools.RegistryScanTaskStatistics*)(m_holder.GetValue()));
        }

        public unsafe uint Current
        {
            get
            {
                // The value is stored as an int and returned as uint, so the bit pattern of -1
                // reads as 4294967295.
                int result = (*(int*)(m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)(result);
            }

            set
            {
                *(int*)(m_holder.GetValue()) = (int)(value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Total
        {
            get
            {
                // Total lies 4 bytes after Current, directly after the first 32-bit field.
                int result = (*(int*)(((nint)(m_holder.GetValue())) + 4));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)(result);
            }

            set
            {
                *(int*)(((nint)(m_holder.GetValue())) + 4) = (int)(value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string ProgressText
        {
            get
            {
                // Each read builds a fresh string from the field at offset 8, right after the two
                // 4-byte counters.
                string result = new string(Module1.yhn((eka.types.eb*)(((nint)(m_holder.GetValue())) + 8)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as RegistryScanTaskStatistics;
            if (other == null)
            {
                return false;
            }

            bool result = false;
            // The counters are checked first, and the text only when both match. For example,
            // Current 3 and Total 10 against Current 3 and Total 12 fails without reading either
            // string.
            if (Current == other.Current && Total == other.Total)
            {
                string otherProgressText = other.ProgressText;
                if (ProgressText == otherProgressText)
                {
                    result = true;
                }
            }

            // Keeps both wrappers alive until their memory reads are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
