/*
 * Declares a native lookup that returns the encrypted default code for a given product type
 * string.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IDefaultCodeInfoProvider
[Interface(Id = 4291294059)]
public interface IDefaultCodeInfoProvider : IUnknownInterface, System.IDisposable
{
string GetEncryptedDefaultCode(string productType);
}
}
