/*
 * Implements ISafeMoneyTestFacade through BaseProxy, which receives the native object and service
 * locator. Each of the three members throws the value NativeObjectCall.Absent() returns, whatever
 * arguments it is given.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
	internal class SafeMoneyTestFacadeProxy : BaseProxy, ISafeMoneyTestFacade
	{
		unsafe internal SafeMoneyTestFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.ISafeMoneyTestFacade.SetAdditionalSafeBrowserArguments(string @args) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref stateTitle is left holding the caller's string, because nothing is written
        /// before the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.ISafeMoneyTestFacade.GetSafeBrowserStateTitle(ref string @stateTitle) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Every BrowserType value reaches the same throw, so no browser is checked.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.BlTestFacade.ISafeMoneyTestFacade.IsBrowserPluginActive(global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.BrowserType @browserType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
