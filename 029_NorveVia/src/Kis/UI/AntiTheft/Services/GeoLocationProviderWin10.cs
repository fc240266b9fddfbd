using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Toasts.AntiTheft;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
    public sealed class GeoLocationProviderWin10 :
        BaseAppObject, IGeoLocationProvider
    {
        public ResultCode GetLocation(out GeoLocation? location)
        {
            Tracer.TraceMethodCall();

            // Stays null unless the platform provider succeeds, so callers get null together with
            // eNotImplemented.
            location = null;

            var provider = new global::NorveVia.UI.Platform.Toasts.AntiTheft.GeoLocationProviderWin10();

            bool success = provider.GetLocation(out Geolocation geolocation);

            if (success)
            {
                location = new GeoLocation
                    {
                        Latitude = geolocation.Latitude,
                        Longitude = geolocation.Longitude
                    };
            }

            Tracer.TraceGetLocationResult(success, location);

            // Any failure from the platform provider is reported as eNotImplemented, not as a
            // generic error.
            return success ? ResultCode.sOk : ResultCode.eNotImplemented;
        }

        public T QueryInterface<T>()
        {
            return (T)(object)this;
        }
    }
}
