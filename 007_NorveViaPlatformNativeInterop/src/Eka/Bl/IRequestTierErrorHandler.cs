using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Represent interface for handling request tier error events.
    /// </summary>
    [Interface(Id = 398754694)]
    public interface IRequestTierErrorHandler : IUnknownInterface, IRequestTierHandler, System.IDisposable
    {
        /// <summary>
        /// Gets operation activation result.
        /// </summary>
        /// <returns>Result fot the operation of the offer activation.</returns>
        int GetResult();
    }
}
