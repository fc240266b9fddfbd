/*
 * Returns the current FeatureSet value directly, with no ResultCode wrapper; SetUnknown is the
 * zero value.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
// IID = IID_IFeatureSetProvider
[Interface(Id = 1504589107)]
public interface IFeatureSetProvider : IUnknownInterface, System.IDisposable
{
FeatureSet GetFeatureSet();
}
}
