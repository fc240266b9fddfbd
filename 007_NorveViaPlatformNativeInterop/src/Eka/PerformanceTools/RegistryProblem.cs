/*
 * Maps native struct id 1402102764 to a registry problem record. ProblemId is a 32-bit value at
 * offset 0, and three strings start at offsets 8, 40 and 72, 32 bytes apart. Each string is read
 * by passing its address to Module1.yhn and building a new managed string. The string properties
 * are read-only, while ProblemId can be written. Equality compares ProblemId and ProblemType, then
 * the three strings in order.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    [NativeStructInfo(Id = 1402102764)]
    public partial class RegistryProblem : EkaStruct, IUnknownStruct
    {
        internal RegistryProblem(IStructHolder holder) : base(holder, 1402102764)
        { }

        internal unsafe RegistryProblem(IStructHolder owner, void* pointer) : base(owner, pointer, 1402102764)
        { }

        protected unsafe RegistryProblem(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        { }

        protected RegistryProblem(IStructHolder holder, uint id) : base(holder, id)
        { }

        internal unsafe performance_tools.RegistryProblem* v()
        {
            return ((performance_tools.RegistryProblem*)(m_holder.GetValue()));
        }

        public unsafe uint ProblemId
        {
            get
            {
                // Reads the stored bits as an int and reinterprets them as uint, so a stored -1
                // comes back as 4294967295.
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

        public unsafe string HKey
        {
            get
            {
                // Each read builds a new string from the native field rather than caching one.
                string result = new string(Module1.yhn((eka.types.eb*)(((nint)(m_holder.GetValue())) + 8)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string RegistryKey
        {
            get
            {
                // Follows the same layout rule: the key string sits 32 bytes after HKey.
                string result = new string(Module1.yhn((eka.types.eb*)(((nint)(m_holder.GetValue())) + 40)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string RegistryValue
        {
            get
            {
                string result = new string(Module1.yhn((eka.types.eb*)(((nint)(m_holder.GetValue())) + 72)));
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

            var other = obj as RegistryProblem;
            if (other == null)
            {
                return false;
            }

            bool result = false;
            // The numeric checks run first, and each string is read only after the previous one
            // matched. A ProblemId mismatch therefore reads no strings at all.
            if (ProblemId == other.ProblemId && ProblemType == other.ProblemType)
            {
                string otherRegistryValue, otherRegistryKey;
                string otherHKey = other.HKey;
                if (HKey == otherHKey)
                {
                    otherRegistryKey = other.RegistryKey;
                    if (RegistryKey == otherRegistryKey)
                    {
                        otherRegistryValue = other.RegistryValue;
                        if (RegistryValue == otherRegistryValue)
                        {
                            result = true;
                        }
                    }
                }
            }

            // Keeps both wrappers reachable until every field read above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
