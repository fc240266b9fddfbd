/*
 * Proxy for a native IUiSafeBrowserLauncher, created through BaseProxy. Launching, opening the
 * informational window and the first-launch query are explicit interface members. Each throws the
 * exception returned by NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
internal class UiSafeBrowserLauncherProxy : BaseProxy, IUiSafeBrowserLauncher
{
	unsafe internal UiSafeBrowserLauncherProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// The LaunchInfo is not read and no ResultCode is produced, because the throw is
        /// unconditional.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser.IUiSafeBrowserLauncher.Launch(global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser.LaunchInfo @launchInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The informational window works the same way: nothing opens and no bool is returned.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser.IUiSafeBrowserLauncher.OpenInformationalWindow(global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser.LaunchInfo @launchInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Callers cannot learn whether this is a first launch, because the call throws.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser.IUiSafeBrowserLauncher.IsFirstSafeBrowserLaunch() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
