using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Enums.ParentalControl;

namespace NorveVia.Kis.UI.Services.Statistics
{
    /// <summary>
    /// The form of the traffic statistics request that the network monitor and the firewall
    /// statistics call: the configuration's range, grouped by its quant.
    /// </summary>
    public static class TrafficStatisticsProviderExtensions
    {
        public static TrafficStatistics GetTrafficStatistics(this ITrafficStatisticsProvider provider, PragueStatisticsObtainingConfiguration configuration)
        {
            return provider.GetTrafficStatistics(configuration.StartDateTime, configuration.EndDateTime, ToTrafficStatPeriod(configuration.Quant));
        }

        private static TrafficStatPeriod ToTrafficStatPeriod(StatisticsQuant quant)
        {
            switch (quant)
            {
                case StatisticsQuant.Hour:
                    return TrafficStatPeriod.Hours;
                case StatisticsQuant.Day:
                    return TrafficStatPeriod.Days;
                case StatisticsQuant.Month:
                    return TrafficStatPeriod.Months;
                default:
                    throw new ArgumentOutOfRangeException(nameof(quant), quant, null);
            }
        }
    }
}
