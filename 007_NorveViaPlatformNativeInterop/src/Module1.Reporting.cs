using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native entry points that copy a report record's text and application fields, declared as
/// AssignKeyInfo is (Module1.KeyInfo.cs).
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignWideString(eka.types.WideString* to, eka.types.WideString* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignReportApplication(product.subsystem.reporting.Application* to, product.subsystem.reporting.Application* from);
}
