using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    // The parameterless constructors make a new native record of the runtime type (see EkaStruct())
    // for the records that declare no constructor (public where the UI's event factories create them); the other constructors and the
    // identifier fields are in 054's NotificationCenter_Objects(.Constructors).cs.
    public partial class UiStatisticsData
    {
        protected UiStatisticsData() { }
    }

    public partial class UiStatisticsDataWithScenario
    {
        public UiStatisticsDataWithScenario() { }
    }

    public partial class UiStatisticsDataWithId
    {
        public UiStatisticsDataWithId() { }
    }

    public partial class UiStatisticsIpmData
    {
        public UiStatisticsIpmData() { }
    }

    public partial class UiStatisticsIpmDataWithTrackingId
    {
        protected UiStatisticsIpmDataWithTrackingId() { }
    }

    // The records that the UI's event factories create and fill in themselves.
    public partial class AlertShownData
    {
        public AlertShownData() { }
    }

    public partial class AlertActionData
    {
        public AlertActionData() { }
    }

    public partial class ToastActionData
    {
        public ToastActionData() { }
    }

    public partial class ToastShownData
    {
        public ToastShownData() { }
    }

    public partial class BalloonShownData
    {
        public BalloonShownData() { }
    }

    public partial class BalloonActionData
    {
        public BalloonActionData() { }
    }

    public partial class MessageBoxShownData
    {
        public MessageBoxShownData() { }
    }

    // The marketplace offer records its statistics sender fills in.
    public partial class RedefinedByPromoIpmData
    {
        protected RedefinedByPromoIpmData() { }
    }

    public partial class OfferIpmData
    {
        public OfferIpmData() { }
    }

    public partial class SelectedOfferItemData
    {
        public SelectedOfferItemData() { }
    }

    public partial class ProductOfferCategoryData
    {
        public ProductOfferCategoryData() { }
    }
}
