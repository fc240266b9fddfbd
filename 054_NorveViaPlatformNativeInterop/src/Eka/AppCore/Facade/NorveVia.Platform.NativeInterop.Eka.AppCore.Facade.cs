/*
 * Declares two native settings contracts. The first hands out ServiceSettingsEvents objects,
 * either for a named service or with no name, and takes an IServiceSettingsEvents back in
 * Unsubscribe. The second pushes a settings EkaStruct in a single call.
 */
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    using global::NorveVia.Platform.NativeInterop;
    using global::NorveVia.Platform.NativeInterop.Details;
    using global::NorveVia.UI.Core;
    using global::NorveVia.UI.Core.Eka;
    using global::System.Runtime.InteropServices;

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 2020209661u)]
    public interface IServiceSettingsEventsSubscription : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, global::System.IDisposable
    {
        /// <summary>
        /// Scoped by serviceName, whereas Subscribe below takes no name.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceSettingsEvents SubscribeOnServiceEvents(global::System.String serviceName);

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceSettingsEvents Subscribe();

        /// <summary>
        /// Returns a one-byte bool (MarshalAs U1) instead of the default multi-byte bool form.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean Unsubscribe(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents serviceSettingsEvents);
    }

    [global::NorveVia.Platform.NativeInterop.Details.Interface(Id = 1134505494u)]
    public interface ISettingsModifier : global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        /// <summary>
        /// The whole settings change travels as one EkaStruct.
        /// </summary>
        [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        global::System.Boolean UpdateSettings(global::NorveVia.Platform.NativeInterop.Details.EkaStruct settings);
    }
}
