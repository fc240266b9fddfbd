// The native copy helper that EDRExclusionsSettings' ProcessRules setter calls by its full name
// (Details.Module1.qme: the destination record first, the source second), declared as the other
// native assign helpers of Module1 are: the native product does the copy. The rest of this class
// stands in Details/Module1.cs, left out for now. It derives from the global Module1, so the files
// of this namespace that call that class's members unqualified still reach them.
using System.Runtime.CompilerServices;
using System.Security;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial class Module1 : global::Module1
    {
        [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
        [SuppressUnmanagedCodeSecurity]
        internal extern static unsafe void qme(global::ksc_settings_compatibility.ExclusionsSettings.ProcessRules* p0, global::ksc_settings_compatibility.ExclusionsSettings.ProcessRules* p1);
    }
}
