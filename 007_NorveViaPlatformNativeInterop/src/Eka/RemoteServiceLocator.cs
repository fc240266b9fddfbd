/*
 * Service locator variant that adds a static helper for wrapping a native struct pointer and binds
 * the four key-taking IServiceLocator members explicitly.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka;

public partial class RemoteServiceLocator : ServiceLocator, IRemoteServiceLocator
{
    /// <summary>
    /// Hands the holder, raw pointer and struct id to Module1.GetEkaStruct and returns its
    /// EkaStruct unchanged.
    /// </summary>
    public static unsafe EkaStruct CreateStructWrapper(IStructHolder holder, void* ptr, uint id)
    {
        return Module1.GetEkaStruct(holder, ptr, id);
    }
        /// <summary>
        /// Calls made through the IServiceLocator interface land on these explicit members rather
        /// than on ServiceLocator's virtual ones. Each throws the exception
        /// NativeObjectCall.Absent() returns. ServiceLocator's keyless overloads call the class
        /// members, so they never reach these.
        /// </summary>
        T global::NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator.GetInterface<T>(uint @serviceKey) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator.IsAvailable<T>(uint @serviceKey) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        object global::NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator.GetInterface(global::System.Type @serviceInterface, uint @serviceKey) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.UI.Framework.Eka.NativeServices.IServiceLocator.IsAvailable(global::System.Type @serviceInterface, uint @serviceKey) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
