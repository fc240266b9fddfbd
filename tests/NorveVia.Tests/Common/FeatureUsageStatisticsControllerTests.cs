using System.Collections.Generic;
using System.Reflection;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// 001's feature usage statistics: a feature's events are kept only while it is enabled and
    /// sent when it is disabled, a forced event on an idle feature is sent at once, the broadcast
    /// skips promotion and end-of-life, and with the new UCP protocol registration sends nothing.
    /// </summary>
    public class FeatureUsageStatisticsControllerTests
    {
        public class Control : DispatchProxy
        {
            public string Feature;
            public List<string> Log;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                if (targetMethod.Name == "AddEvent")
                {
                    Log.Add($"{Feature} {args[0]}={args[1]}");
                    return true;
                }

                Log.Add($"{Feature} flush");
                return ResultCode.sOk;
            }
        }

        public class Factory : DispatchProxy
        {
            public List<string> Log;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                var control = Create<IFeatureUsageControl, Control>();
                ((Control)(object)control).Feature = (string)args[0];
                ((Control)(object)control).Log = Log;
                args[1] = control;
                return ResultCode.sOk;
            }
        }

        public class Flags : DispatchProxy
        {
            public bool UseUcpAuth4Protocol;

            protected override object Invoke(MethodInfo targetMethod, object[] args) =>
                targetMethod.Name == "get_UseUcpAuth4Protocol" && UseUcpAuth4Protocol;
        }

        private static FeatureUsageStatisticsController Create(List<string> log, bool useUcpAuth4Protocol = false)
        {
            var factory = DispatchProxy.Create<IFeatureUsageControlFactory, Factory>();
            ((Factory)(object)factory).Log = log;
            var flags = DispatchProxy.Create<ICoreFeatureFlagsProvider, Flags>();
            ((Flags)(object)flags).UseUcpAuth4Protocol = useUcpAuth4Protocol;
            return new FeatureUsageStatisticsController(
                new OptionalService<IFeatureUsageControlFactory>(() => true, () => factory), flags);
        }

        [Fact]
        public void EventsAreKeptWhileAFeatureIsEnabledAndSentWhenItIsDisabled()
        {
            var log = new List<string>();
            var controller = Create(log);

            controller.SendStatistics("open", "1", StatisticProneFeature.IpmNews);
            controller.EnableFeatureStatistics(StatisticProneFeature.IpmNews);
            controller.SendStatistics("open", "2", StatisticProneFeature.IpmNews);
            controller.ForceSendStatistic("seen", "3", StatisticProneFeature.IpmNews);
            controller.DisableFeatureStatistics(StatisticProneFeature.IpmNews);
            controller.ForceSendStatistic("seen", "4", StatisticProneFeature.IpmNews);

            Assert.Equal(new[] { "IpmNews open=2", "IpmNews seen=3", "IpmNews flush", "IpmNews seen=4", "IpmNews flush" }, log);
        }

        [Fact]
        public void TheBroadcastSkipsPromotionAndEndOfLifeAndTheNewProtocolSilencesRegistration()
        {
            var log = new List<string>();
            var controller = Create(log, useUcpAuth4Protocol: true);
            foreach (var feature in new[] { StatisticProneFeature.VpnFeature, StatisticProneFeature.ContextualPromotion, StatisticProneFeature.EoL, StatisticProneFeature.UcpRegistration })
                controller.EnableFeatureStatistics(feature);

            controller.SendStatistics("theme", "dark");
            controller.SendSingleStatistic("step", "1", StatisticProneFeature.UcpRegistration);
            controller.SendSingleStatistic("step", "1", StatisticProneFeature.EoL);

            Assert.Equal(new[] { "VpnFeature theme=dark", "EoL step=1", "EoL flush" }, log);
        }
    }
}
