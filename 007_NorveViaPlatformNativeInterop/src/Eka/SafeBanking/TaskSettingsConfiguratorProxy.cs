/*
 * Binds a native ITaskSettingsConfigurator to .NET by passing its IObject and IServiceLocator
 * pointers to BaseProxy. ConfigureUserUrlSettings throws the exception from
 * NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
internal class TaskSettingsConfiguratorProxy : BaseProxy, ITaskSettingsConfigurator
{
	unsafe internal TaskSettingsConfiguratorProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// For any url, null or empty included, no UserUrlSettings is built, because the call
        /// throws before returning.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserUrlSettings global::NorveVia.Platform.NativeInterop.Eka.SafeBanking.ITaskSettingsConfigurator.ConfigureUserUrlSettings(string @url) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
