/*
 * Reads a single latitude and longitude from the COM Location API and turns the outcome into a
 * ResultCode. GetLocation runs the work on an STA thread. There, GetLocationImpl creates the
 * location object, registers a LocationEvents observer for lat/long reports, and then waits on two
 * AutoResetEvents that the observer's callbacks signal. After the waits end, it reads the Status
 * and Report that those callbacks stored. The registration is undone in finally whenever the
 * object was created, and failures of any kind come back as eNotImplemented.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Eka;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.AntiTheft.Services
{
    public sealed class GeoLocationProviderWin8 :
        BaseAppObject, IGeoLocationProvider
    {
        /// <summary>
        /// Each of the two waits in GetLocationImpl may take this long, so one call can block for
        /// up to about ten seconds.
        /// </summary>
        private static readonly TimeSpan _timeout = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Passed to RegisterForReport as a whole number of milliseconds, here 100.
        /// </summary>
        private static readonly TimeSpan _requestedReportInterval = TimeSpan.FromMilliseconds(100);

        /// <summary>
        /// Carries COM callbacks over to the waiting thread: status and report are kept in
        /// properties and signalled through the two events it is given, which it does not dispose.
        /// </summary>
        private sealed class LocationEvents :
            ILocationEvents
        {
            private readonly AutoResetEvent _waitTerminalStatus;
            private readonly AutoResetEvent _waitCoordinates;

            public LocationEvents(AutoResetEvent waitTerminalStatus, AutoResetEvent waitCoordinates)
            {
                _waitTerminalStatus = waitTerminalStatus;
                _waitCoordinates = waitCoordinates;
            }

            /// <summary>
            /// Starts as REPORT_NOT_SUPPORTED, so if no status callback arrives before the timeout,
            /// the REPORT_RUNNING check in GetLocationImpl fails.
            /// </summary>
            public LOCATION_REPORT_STATUS Status { get; set; } = LOCATION_REPORT_STATUS.REPORT_NOT_SUPPORTED;

            public void OnLocationChanged(ref Guid reportType, ILocationReport locationReport)
            {
                // Stored before the event is set so the waiter finds it after waking; a later
                // report overwrites it.
                Report = locationReport;
                _waitCoordinates.Set();
            }

            public void OnStatusChanged(ref Guid reportType, LOCATION_REPORT_STATUS newStatus)
            {
                Status = newStatus;

                // REPORT_INITIALIZING does not end the status wait; any other status does, and
                // later statuses still overwrite Status.
                if (Status != LOCATION_REPORT_STATUS.REPORT_INITIALIZING)
                {
                    _waitTerminalStatus.Set();
                }
            }

            public ILocationReport Report { get; set; }
        }

        public ResultCode GetLocation(out GeoLocation? location)
        {
            Tracer.TraceMethodCall();

            // RunInStaThread runs GetLocationImpl inline when the caller is already STA, and
            // otherwise blocks on a new STA thread.
            var result = RunInStaThread(GetLocationImpl);

            bool success = result.Item1;
            location = result.Item2;

            Tracer.TraceGetLocationResult(success, location);

            // Timeouts and caught exceptions both arrive as false, so every failure maps to
            // eNotImplemented.
            return success ? ResultCode.sOk : ResultCode.eNotImplemented;
        }

        public T QueryInterface<T>()
        {
            return (T)(object)this;
        }

        private (bool, GeoLocation) GetLocationImpl()
        {
            var geoLocation = new GeoLocation();

            ILocation? locationService = null;
            // Both events are disposed at the end of the method, after the finally block has
            // unregistered the observer.
            using var waitingForTerminalStatus = new AutoResetEvent(false);
            using var waitingForCoordinates = new AutoResetEvent(false);
            try
            {
                // Exceptions from creating the COM object are caught below and returned as a
                // failed lookup.
                Type locObjType = Type.GetTypeFromCLSID(LocationApiGuids.CLSID_Location);
                locationService = (ILocation?)Activator.CreateInstance(locObjType);

                var locationObserver = new LocationEvents(waitingForTerminalStatus, waitingForCoordinates);

                ThrowOnError(() =>
                    {
                        var reportType = LocationApiGuids.IID_ILatLongReport;
                        return locationService!.RegisterForReport(
                            locationObserver,
                            ref reportType,
                            (uint)_requestedReportInterval.TotalMilliseconds);
                    },
                    nameof(ILocation.RegisterForReport));

                // The status wait comes first and the coordinate wait second, each timing out on
                // its own; their return values are not checked, so only what the observer recorded
                // decides the outcome.
                waitingForTerminalStatus.WaitOne(_timeout);
                waitingForCoordinates.WaitOne(_timeout);

                var status = locationObserver.Status;
                Tracer.TraceInformation($"GetLocation: report status is '{status}'");

                // A report that does not support ILatLongReport makes this cast throw, which the
                // catch turns into failure.
                var report = (ILatLongReport?)locationObserver.Report;

                // Both conditions must hold. Example: status REPORT_RUNNING with the coordinate
                // wait timed out leaves Report null and returns false.
                if (status == LOCATION_REPORT_STATUS.REPORT_RUNNING && report != null)
                {
                    Tracer.TraceInformation("GetLocation: Successfully obtained location report");

                    // A non-zero HRESULT from either getter throws, so a half-read position is
                    // never returned as success.
                    double latitude = 0.0;
                    ThrowOnError(() => report.GetLatitude(out latitude), nameof(ILatLongReport.GetLatitude));

                    double longitude = 0.0;
                    ThrowOnError(() => report.GetLongitude(out longitude), nameof(ILatLongReport.GetLongitude));

                    geoLocation.Latitude = latitude;
                    geoLocation.Longitude = longitude;

                    return (true, geoLocation);
                }

                Tracer.TraceWarning("GetLocation: Failed to get location report.");

                return (false, geoLocation);
            }
            catch (Exception ex)
            {
                Tracer.TraceWarning($"GetLocation: Failed to get location report. Exception: {ex}");

                return (false, geoLocation);
            }
            finally
            {
                // Its own failure is only traced, so it cannot replace the result already chosen.
                if (locationService is not null)
                {
                    try
                    {
                        ThrowOnError(() =>
                            {
                                var reportType = LocationApiGuids.IID_ILatLongReport;
                                return locationService.UnregisterForReport(ref reportType);
                            },
                            nameof(ILocation.UnregisterForReport));
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceWarning($"Failed to unregister location observer. Exception: {ex}");
                    }
                }
            }
        }

        private static T RunInStaThread<T>(Func<T> action)
        {
            T result = default;

            // On an STA thread the action runs directly and no thread is created.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                return action.Invoke();
            }

            // Start is called without an argument, so the lambda parameter is null; the result is
            // passed back through the captured variable.
            var thread = new Thread(location =>
                {
                    result = action.Invoke();
                }
            );

            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // Join blocks the caller until the action finishes, so result holds its value when
            // read next.
            thread.Join();

            return result;
        }

        /// <summary>
        /// Only an HRESULT of exactly zero passes; anything else is traced and thrown with the
        /// value printed as eight hex digits, e.g. -1 becomes 0xFFFFFFFF.
        /// </summary>
        private void ThrowOnError(Func<int> action, string methodName)
        {
            int hr = action.Invoke();

            if (hr != 0)
            {
                string message = $"Error: {methodName}: HRESULT = 0x{hr:X8}";
                Tracer.TraceWarning(message);
                throw new Exception(message);
            }
        }
    }
}
