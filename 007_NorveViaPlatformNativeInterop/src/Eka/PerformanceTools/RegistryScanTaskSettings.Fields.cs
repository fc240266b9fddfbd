using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{
    // The field of the registry scan task settings that their Equals compares. The native layout gives
    // no offsets: it is inferred, the execution mode (a 4-byte RegistryScanExecutionMode) being the
    // record's only field.
    public partial class RegistryScanTaskSettings
    {
        public RegistryScanExecutionMode ExecutionMode
        {
            get { RegistryScanExecutionMode result = m_holder.Read<RegistryScanExecutionMode>(0, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 0, 4); GC.KeepAlive(this); }
        }
    }
}
