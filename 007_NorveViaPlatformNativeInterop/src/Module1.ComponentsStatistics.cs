using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// Native entry point of the tray components statistics events subscription (the sink, its native source and the
/// service locator): declared as the other subscription entry points of Module1 are; the native product attaches the sink.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe global::NorveVia.Platform.NativeInterop.Eka.ISubscriptionController* SubscribeComponentsStatisticsEvents(global::NativeLayouts.IServiceLocator* p0, object p1, global::NativeLayouts.IObject* p2);
}
