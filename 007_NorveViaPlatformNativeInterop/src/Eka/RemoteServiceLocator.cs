using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka;

public class RemoteServiceLocator : ServiceLocator, IRemoteServiceLocator
{
    /// <summary>
    /// Pairs the holder with the raw pointer and structure id to build an EkaStruct.
    /// </summary>
    public static unsafe EkaStruct CreateStructWrapper(IStructHolder holder, void* ptr, uint id)
    {
        return Module1.qmy(holder, ptr, id);
    }
}
