using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native entry points that copy a report record's text, application, device, keyboard and connection fields, declared as
/// AssignKeyInfo is (Module1.KeyInfo.cs), and the char-buffer copy in the global NativeCharBuffer
/// spelling that Engine/Scanner.cs passes (the same native text, see NativeCharBuffer.Global.cs).
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignWideString(eka.types.WideString* to, eka.types.WideString* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignReportApplication(product.subsystem.reporting.Application* to, product.subsystem.reporting.Application* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignReportDevice(product.subsystem.reporting.Device* to, product.subsystem.reporting.Device* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignReportAntiBridgingConnection(product.subsystem.reporting.AntiBridgingConnection* to, product.subsystem.reporting.AntiBridgingConnection* from);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignReportKeyboard(product.subsystem.reporting.Keyboard* to, product.subsystem.reporting.Keyboard* from);

    // The native text copy in the form the Sim report records call it (Module1.SettingsCopies.cs declares it as abxi).
    internal static unsafe void CopyString(eka.types.ei* to, eka.types.ei* from) => abxi(to, from);

    internal static unsafe void AssignNativeChars(NativeCharBuffer* to, NativeCharBuffer* from) => AssignNativeChars((NativeLayouts.types.NativeCharBuffer*)to, (NativeLayouts.types.NativeCharBuffer*)from);
}
