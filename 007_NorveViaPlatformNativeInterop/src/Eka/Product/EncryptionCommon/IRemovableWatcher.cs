/*
 * Declares a native interface that, given a device instance id, returns a ResultCode and sets an
 * out flag saying whether that removable device exists.
 */
#nullable enable
using eka;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 0x861A097F)]
    public interface IRemovableWatcher : IUnknownInterface
    {
        ResultCode IsRemovableExist(string deviceInstanceId, out bool bIsExist);
    }
}
