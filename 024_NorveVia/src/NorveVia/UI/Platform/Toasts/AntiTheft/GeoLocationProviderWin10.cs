using System;
using System.Threading;

using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop;

using Windows.Foundation;
using Windows.Devices.Geolocation;

namespace NorveVia.UI.Platform.Toasts.AntiTheft
{
    // https://docs.microsoft.com/en-us/windows/uwp/audio-video-camera/geolocation
    public sealed class GeoLocationProviderWin10 : BaseAppObject
    {
        // time to wait for geolocation provider's state change
        private static readonly TimeSpan _timeout = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Last status reported by the locator; it is reset at the start of each call and then
        /// overwritten by OnStatusChanged.
        /// </summary>
        private PositionStatus _positionStatus = PositionStatus.NotInitialized;
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne; it is reset at the start of each call so a
        /// Set left unconsumed by an earlier call is discarded.
        /// </summary>
        private readonly AutoResetEvent _receivedTerminalStatus = new AutoResetEvent(false);

        /// <summary>
        /// Returns true only with a real position; on false, location holds the default (0, 0).
        /// </summary>
        public bool GetLocation(out Geolocation location)
        {
            // avoid garbage
            location = new Geolocation();

            Geolocator? aLocator = null;

            try
            {
                if (!UniversalApiContractIsSupported())
                {
                    Tracer.TraceWarning("Geolocation is not available: Universal Api Contract 3.0 is not supported.");
                    return false;
                }

                // https://docs.microsoft.com/en-us/dotnet/api/windows.devices.geolocation.geolocator
                aLocator = new Geolocator()
                {
                    DesiredAccuracy = PositionAccuracy.Default
                };

                _positionStatus = PositionStatus.NotInitialized;
                _receivedTerminalStatus.Reset();

                // Subscribing is what starts status reporting; the wait below relies on a terminal
                // status arriving through this handler.
                aLocator.StatusChanged += OnStatusChanged;

                // await result
                _receivedTerminalStatus.WaitOne(_timeout);

                // The wait result is ignored, so on timeout this check sees whatever status was
                // stored last, possibly NotInitialized.
                if (_positionStatus != PositionStatus.Ready)
                {
                    Tracer.TraceWarning($"Geolocation is not available, location status is '{_positionStatus}'");

                    return false;
                }

                // available values: Accuracy, Accuracy24Hours, AltitudeAccuracy, Altitude, Latitude, Longitude, Point
                Geocoordinate aCoordinate = aLocator.GetGeopositionAsync().GetAwaiter().GetResult().Coordinate;
                location = new Geolocation(aCoordinate.Latitude, aCoordinate.Longitude);

                Tracer.TraceInformation("GetLocation: successfully obtained geolocation.");
                return true;
            }
            catch (Exception ex)
            {
                Tracer.TraceWarning($"Failed to get geolocation. Exception: {ex}");
                return false;
            }
            finally
            {
                if (aLocator != null)
                {
                    try
                    {
                        // Unsubscribe in finally so the locator drops its reference to this object
                        // on every exit path; a failure here is only logged, never thrown.
                        aLocator.StatusChanged -= OnStatusChanged;
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceWarning($"Failed to unsubscribe from location status changes. Exception: {ex}");
                    }
                }
            }
        }

        /// <summary>
        /// Can run on another thread; only a status other than NotInitialized or Initializing wakes
        /// GetLocation.
        /// </summary>
        private void OnStatusChanged(Geolocator sender, StatusChangedEventArgs args)
        {
            _positionStatus = args.Status;

            // NotInitialized == "Initialization in progress"
            if (_positionStatus != PositionStatus.NotInitialized && _positionStatus != PositionStatus.Initializing)
            {
                // NotAvailable == "Not able to acquire the resource. Consider handling the StatusChanged event to determine when the PositionStatus has changed to PositionStatus.Ready.",
                // Disabled == "The user has turned off the resource."
                // Ready == "The resource is available and the system is able to obtain the current position."
                _receivedTerminalStatus.Set();
            }
        }

        /// <summary>
        /// Checked first because the Geolocator type needs this contract; without it construction
        /// could throw.
        /// </summary>
        private static bool UniversalApiContractIsSupported()
        {
            return WinRtApiInformation.IsApiContractPresent("Windows.Foundation.UniversalApiContract", 3, 0);
        }
    }
}
