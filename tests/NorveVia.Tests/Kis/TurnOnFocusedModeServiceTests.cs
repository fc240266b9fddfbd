using System;
using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.FocusedMode;
using NorveVia.Kis.UI.FocusedModeManualActivation.Services;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class TurnOnFocusedModeServiceTests
    {
        [Theory]
        [InlineData(ForcedProductMode.Gaming, 120, 0, TurnOnFocusedModeDuration.TwoHours)]
        [InlineData(ForcedProductMode.DoNotDisturb, 0, 240, TurnOnFocusedModeDuration.FourHours)]
        [InlineData(ForcedProductMode.DoNotDisturb, 180, -1, TurnOnFocusedModeDuration.OneHour)]
        public void DefaultDurationIsTheModesStoredIntervalOrOneHourWhenItIsNoMember(
            ForcedProductMode mode, int gameInterval, int dndInterval, TurnOnFocusedModeDuration expected)
        {
            var storage = Fake<IUserPersistenceStorage>();
            storage.Values["TurnOnGameModeInterval"] = gameInterval;
            storage.Values["TurnOnDnDModeInterval"] = dndInterval;

            var service = CreateService(Fake<IProductModeForceActivation>(), storage, Fake<IUiEventSender>());

            Assert.Equal(expected, service.GetDefaultDuration(mode));
        }

        [Fact]
        public void SavedDurationGoesToTheModesOwnIntervalAndUnknownModesThrow()
        {
            var storage = Fake<IUserPersistenceStorage>();
            var service = CreateService(Fake<IProductModeForceActivation>(), storage, Fake<IUiEventSender>());

            service.SaveCurrentDuration(ForcedProductMode.DoNotDisturb, TurnOnFocusedModeDuration.ThreeHours);

            Assert.Equal(180, storage.Values["TurnOnDnDModeInterval"]);
            Assert.False(storage.Values.ContainsKey("TurnOnGameModeInterval"));
            Assert.Equal(TurnOnFocusedModeDuration.ThreeHours, service.GetDefaultDuration(ForcedProductMode.DoNotDisturb));
            Assert.Throws<UnexpectedValueException>(() => service.SaveCurrentDuration((ForcedProductMode)7, TurnOnFocusedModeDuration.OneHour));
            Assert.Throws<UnexpectedValueException>(() => service.GetDefaultDuration((ForcedProductMode)7));
        }

        [Fact]
        public void RefusedActivationAsksForTheDurationInMillisecondsAndSendsNoStatistic()
        {
            var activation = Fake<IProductModeForceActivation>();
            var sender = Fake<IUiEventSender>();
            var service = CreateService(activation, Fake<IUserPersistenceStorage>(), sender);

            Assert.False(service.ActivateFocusedModeAndSendStatistic(ForcedProductMode.Gaming, TurnOnFocusedModeDuration.TwoHours));

            Assert.Equal(new object[] { ForcedProductMode.Gaming, 7200000u }, activation.Args["ActivateMode"]);
            Assert.Empty(sender.Args);
        }

        [Fact]
        public void ModeCountsAsManuallyActivatedOnlyWhenTheQueryAnswersOk()
        {
            var activation = Fake<IProductModeForceActivation>();
            var service = CreateService(activation, Fake<IUserPersistenceStorage>(), Fake<IUiEventSender>());
            var until = new DateTime(2024, 3, 1, 12, 0, 0);

            activation.Values["IsModeForceActivated"] = ResultCode.sOk;
            activation.OutValue = until;
            Assert.True(service.IsFocusedModeActivatedManually(ForcedProductMode.DoNotDisturb, out var deactivation));
            Assert.Equal(until, deactivation);

            activation.Values["IsModeForceActivated"] = ResultCode.eNotFound;
            Assert.False(service.IsFocusedModeActivatedManually(ForcedProductMode.DoNotDisturb, out _));
        }

        private static TurnOnFocusedModeService CreateService(object activation, object storage, object sender)
        {
            var factory = new KisUiEventFactory(
                (IUiEventStatisticsController)Fake<IUiEventStatisticsController>(),
                (group, action, data) => null,
                (ITechnicalIdFactory)Fake<ITechnicalIdFactory>());
            return new TurnOnFocusedModeService(
                (IProductModeForceActivation)activation, (IUserPersistenceStorage)storage, factory, (IUiEventSender)sender);
        }

        private static FakeProxy Fake<T>() => (FakeProxy)(object)DispatchProxy.Create<T, FakeProxy>();

        /// <summary>
        /// Stores property sets, answers gets and calls from <see cref="Values"/> (else the type's
        /// default), fills out parameters with <see cref="OutValue"/> and records each call's arguments.
        /// </summary>
        public class FakeProxy : DispatchProxy
        {
            public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

            public Dictionary<string, object[]> Args { get; } = new Dictionary<string, object[]>();

            public object OutValue { get; set; }

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var name = targetMethod.Name;
                if (name.StartsWith("set_", StringComparison.Ordinal))
                {
                    Values[name.Substring(4)] = args[0];
                    return null;
                }

                if (name.StartsWith("get_", StringComparison.Ordinal))
                    name = name.Substring(4);
                else
                    Args[name] = args;

                var parameters = targetMethod.GetParameters();
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (parameters[i].IsOut && OutValue != null)
                        args[i] = OutValue;
                }

                if (Values.TryGetValue(name, out var value))
                    return value;

                return targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof(void)
                    ? Activator.CreateInstance(targetMethod.ReturnType)
                    : null;
            }
        }
    }
}
