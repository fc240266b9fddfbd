// The problem type of a registry problem, which the Equals of RegistryProblem.cs compares. The layout
// is inferred from the callers: RegistryProblem.cs reads ProblemId at offset 0 and HKey at 8, so the
// type takes the 4 bytes between them. The real offset is not known.
using System;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    public partial class RegistryProblem
    {
        public unsafe RegistryProblemType ProblemType
        {
            get
            {
                uint result = *(uint*)((nint)m_holder.GetValue() + 4L);
                GC.KeepAlive(this);
                return (RegistryProblemType)result;
            }
            set
            {
                *(uint*)((nint)m_holder.GetValue() + 4L) = (uint)value;
                GC.KeepAlive(this);
            }
        }
    }
}
