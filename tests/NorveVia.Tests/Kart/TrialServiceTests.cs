extern alias kart;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using kart::NorveVia.Kart.UI.Services.Trial;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The Kes trial offer: never in the Home edition, otherwise only while the trial is unused
    /// (KES_TRIAL is not 1) and migration is allowed; a ready distributive recomputes it and the
    /// change is reported once, to subscribers only.
    /// </summary>
    public class TrialServiceTests
    {
        private sealed class Environment : IEnvironment
        {
            public readonly Dictionary<string, string> Values = new();

            public string ExpandEnvironmentString(string stringForExpand) =>
                Values.TryGetValue(stringForExpand, out var value) ? value : stringForExpand;
        }

        private sealed class Migration : IKesKartMigrationManager
        {
            public bool Allowed;
            public int Asked;

            public bool IsMigrationAllowed() { Asked++; return Allowed; }
            public Task<ResultCode> StartManual() => throw new NotSupportedException();
            public Task<ResultCode> RequestSuspendBeforeMigrationAsync() => throw new NotSupportedException();
            public Task<ResultCode> RestoreKesKartMigrationTask() => throw new NotSupportedException();
            public T QueryInterface<T>() => throw new NotSupportedException();
            public void Dispose() { }
        }

        private static unsafe KesKartMigrationDistributiveEventsSubscription NewSubscription() => new(null, null);

        private static TrialService Service(Migration migration, string edition, string kesTrial, KesKartMigrationDistributiveEventsSubscription events = null)
        {
            var environment = new Environment();
            if (edition != null)
            {
                environment.Values["%KartEdition%"] = edition;
            }

            if (kesTrial != null)
            {
                environment.Values["%KES_TRIAL%"] = kesTrial;
            }

            return new TrialService(environment, migration, events ?? NewSubscription(), new ProductEnvironment(environment, ProductType.DaldarioInternetSecurity));
        }

        [Fact]
        public void HomeEditionNeverOffersTheTrial()
        {
            var migration = new Migration { Allowed = true };

            Assert.False(Service(migration, "Home", null).IsTrialAvailable);
            Assert.Equal(0, migration.Asked);
        }

        [Theory]
        [InlineData(null, true, true)]
        [InlineData("1", true, false)]
        [InlineData("0", false, false)]
        public void BusinessEditionOffersAnUnusedTrialWhileMigrationIsAllowed(string kesTrial, bool migrationAllowed, bool expected)
        {
            Assert.Equal(expected, Service(new Migration { Allowed = migrationAllowed }, "Business", kesTrial).IsTrialAvailable);
        }

        [Fact]
        public void ReadyDistributiveReportsAChangeOnceAndOnlyToSubscribers()
        {
            var migration = new Migration();
            var events = NewSubscription();
            var service = Service(migration, "Business", null, events);
            var reported = new List<bool>();
            Action<bool> handler = reported.Add;

            service.IsTrialAvailableChanged += handler;
            Assert.False(service.IsTrialAvailable);

            migration.Allowed = true;
            events.raise_OnDistributiveIsReadyEvent();
            events.raise_OnDistributiveIsReadyEvent();
            Assert.Equal(new[] { true }, reported);

            service.IsTrialAvailableChanged -= handler;
            migration.Allowed = false;
            var askedBefore = migration.Asked;
            events.raise_OnDistributiveIsReadyEvent();
            Assert.Equal(askedBefore, migration.Asked);
            Assert.Equal(new[] { true }, reported);
        }
    }
}
