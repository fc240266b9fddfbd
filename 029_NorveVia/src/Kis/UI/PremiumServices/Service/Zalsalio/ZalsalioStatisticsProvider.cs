/*
 * Serves password and document statistics read from a data-share service, each paired with a
 * status saying whether the read worked or why not. Each kind is fetched on first access through a
 * Lazy and then served from cache. When the update subscription signals a change, both Lazies are
 * replaced, so the next read queries the service again, and StatisticsUpdated is raised through
 * Executers.InUiAsync. Service result codes map one-to-one onto StatisticsStatus values, and any
 * unmapped code throws.
 */
using System;
using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using PasswordStatistics = NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordStatistics;
using DocumentStatistics = NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.DocumentStatistics;

namespace NorveVia.Kis.UI.PremiumServices.Service.Zalsalio
{
    public sealed class ZalsalioStatisticsProvider
    {
        public event Action StatisticsUpdated;

        public PasswordStatisticsData PasswordStatistics => _passwords.Value;

        public DocumentStatisticsData DocumentStatistics => _documents.Value;

        /// <summary>
        /// True only when the service reports IsAvailable and IsMeetCondition finds no feature
        /// blocked by the license provider; it does not depend on whether statistics were ever
        /// read.
        /// </summary>
        public bool IsFeatureSupported => _zalsalioDataShare.IsAvailable && !_zalsalioDataShare.IsMeetCondition(feature => feature.IsBlockedByLicenseProvider);

        public ZalsalioStatisticsProvider(FeatureControlledService<IZalsalioDataShare> zalsalioDataShare,
            FeatureControlledService<ZalsalioDataShareUpdateEventsSubscription> events)
        {
            _zalsalioDataShare = zalsalioDataShare.EnsureArgumentIsNotNull(nameof(zalsalioDataShare));
            _events = events.EnsureArgumentIsNotNull(nameof(events));

            _trace = ComponentTracer.Get("PremiumSupport", this);

            // The subscription is wired before ResetData, so an update arriving during
            // construction only runs ResetData once more.
            events.ToOption().Do(Subscribe);

            // Must run in the constructor: until it does, _passwords and _documents are null, and
            // reading either public property would throw NullReferenceException.
            ResetData();
        }

        private NorveVia.UI.Core.Option<IZalsalioDataShare> ZalsalioDataShare => _zalsalioDataShare.ToOption();

        private void Subscribe(ZalsalioDataShareUpdateEventsSubscription events)
        {
            // The second lambda hands the wrapper the way to detach itself from
            // OnZalsalioStatisticUpdatedEvent.
            events.OnZalsalioStatisticUpdatedEvent += WeakEventHandler.Wrap<ZalsalioDataShareUpdateEvents.OnZalsalioStatisticUpdatedHandler>(
                OnZalsalioStatisticsUpdated, eh => events.OnZalsalioStatisticUpdatedEvent -= eh);
        }

        private void OnZalsalioStatisticsUpdated()
        {
            _trace.TraceInformation("Zalsalio statistics was updated");

            // Data is reset before StatisticsUpdated is raised, so handlers that read
            // PasswordStatistics or DocumentStatistics trigger a fresh service query rather than
            // getting the old cached values.
            ResetData();

            Executers.InUiAsync(() => { StatisticsUpdated?.Invoke(); });
        }

        private void ResetData()
        {
            // A Lazy runs its factory on the first Value read and caches the result. In the
            // default thread-safety mode a thrown exception, such as UnexpectedValueException from
            // GetStatisticsStatus, is cached too and rethrown on every read until the next reset.
            _passwords = new Lazy<PasswordStatisticsData>(GetPasswordStatistics);
            _documents = new Lazy<DocumentStatisticsData>(GetDocumentsStatistics);
        }

        private PasswordStatisticsData GetPasswordStatistics()
        {
            var data = new PasswordStatistics();
            // Stays ZalsalioNotInstalled when the data share service has no value. In that case the
            // statistics keep their default contents.
            var status = StatisticsStatus.ZalsalioNotInstalled;

            ZalsalioDataShare.Do(zalsalioDataShareService =>
            {
                // The service fills data through the ref parameter; the ResultCode it returns
                // alone decides the status reported alongside.
                var result = zalsalioDataShareService.GetPasswordsStatistics(ref data);

                status = GetStatisticsStatus(result);

                _trace.TraceInformation($"{nameof(GetPasswordStatistics)}: status: {status}, result: {result}, data: {data.Dump()}");
            });

            return new PasswordStatisticsData(status, data);
        }

        private DocumentStatisticsData GetDocumentsStatistics()
        {
            var data = new DocumentStatistics();
            var status = StatisticsStatus.ZalsalioNotInstalled;

            ZalsalioDataShare.Do(zalsalioDataShareService =>
            {
                var result = zalsalioDataShareService.GetDocumentsStatistics(ref data);

                status = GetStatisticsStatus(result);

                _trace.TraceInformation($"{nameof(GetDocumentsStatistics)}: status: {status}, result: {result}, data: {data.Dump()}");
            });

            return new DocumentStatisticsData(status, data);
        }

        private StatisticsStatus GetStatisticsStatus(ResultCode result)
        {
            switch (result)
            {
                case ResultCode.eZalsalioNotInstalled:
                    return StatisticsStatus.ZalsalioNotInstalled;

                case ResultCode.eZalsalioSharingNotSupported:
                    return StatisticsStatus.ZalsalioSharingNotSupported;

                case ResultCode.eZalsalioMykNotConnected:
                    return StatisticsStatus.MyDaldarioNotConnected;

                case ResultCode.eZalsalioMykDifferent:
                    return StatisticsStatus.MyDaldarioDifferent;

                case ResultCode.eZalsalioMykUntrusted:
                    return StatisticsStatus.MyDaldarioUntrusted;

                case ResultCode.eZalsalioNotUnlocked:
                    return StatisticsStatus.ZalsalioNotUnlocked;

                case ResultCode.sOk:
                    return StatisticsStatus.Success;

                // Any code not listed above throws instead of mapping to a generic status; inside
                // a Lazy factory, that exception surfaces from the property getter.
                default:
                    throw new UnexpectedValueException(result);
            }
        }

        private Lazy<PasswordStatisticsData> _passwords;
        private Lazy<DocumentStatisticsData> _documents;
        private readonly FeatureControlledService<IZalsalioDataShare> _zalsalioDataShare;
        private readonly FeatureControlledService<ZalsalioDataShareUpdateEventsSubscription> _events;
        private readonly ComponentTracer _trace;
    }
}
