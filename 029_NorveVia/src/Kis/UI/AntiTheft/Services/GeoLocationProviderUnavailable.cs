/*
 * Answers every location request with eFail and hands back an empty GeoLocation rather than null.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Eka;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
    public sealed class GeoLocationProviderUnavailable :
        IGeoLocationProvider
    {
        public ResultCode GetLocation(out GeoLocation? location)
        {
            // Callers get a non-null object even on failure.
            location = new GeoLocation();

            return ResultCode.eFail;
        }

        public T QueryInterface<T>()
        {
            return (T)(object)this;
        }
    }
}
