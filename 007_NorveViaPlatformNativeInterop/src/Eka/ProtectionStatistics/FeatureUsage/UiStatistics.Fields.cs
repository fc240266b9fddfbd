using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    // The protected parameterless constructors make a new native record of the runtime type (see
    // EkaStruct()) for the records that declare no constructor; the other constructors and the
    // identifier fields are in 054's NotificationCenter_Objects(.Constructors).cs.
    public partial class UiStatisticsData
    {
        protected UiStatisticsData() { }
    }

    public partial class UiStatisticsDataWithScenario
    {
        protected UiStatisticsDataWithScenario() { }
    }

    public partial class UiStatisticsDataWithId
    {
        protected UiStatisticsDataWithId() { }
    }

    public partial class UiStatisticsIpmData
    {
        protected UiStatisticsIpmData() { }
    }
}
