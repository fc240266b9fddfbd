/*
 * Holds a latitude and longitude that cannot change after construction; the parameterless form
 * leaves both zero, which GetLocation returns on failure.
 */
namespace NorveVia.UI.Platform.Toasts.AntiTheft
{
    public readonly struct Geolocation
    {
        public Geolocation()
        {
        }

        public Geolocation(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }
}
