using NorveVia.Platform.NativeInterop.Details;

// The constructors of the statistics records: each hands its own struct id to the base, as the
// other generated wrappers do, so that the struct factory can create them over a native record.
namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    public partial class UiStatisticsDataWithScenario
    {
        internal UiStatisticsDataWithScenario(IStructHolder holder) : base(holder, 277782627u)
        {
        }

        internal unsafe UiStatisticsDataWithScenario(IStructHolder owner, void* pointer) : base(owner, pointer, 277782627u)
        {
        }

        protected unsafe UiStatisticsDataWithScenario(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UiStatisticsDataWithScenario(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class UiStatisticsDataWithId
    {
        internal UiStatisticsDataWithId(IStructHolder holder) : base(holder, 4156782118u)
        {
        }

        internal unsafe UiStatisticsDataWithId(IStructHolder owner, void* pointer) : base(owner, pointer, 4156782118u)
        {
        }

        protected unsafe UiStatisticsDataWithId(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UiStatisticsDataWithId(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class AlertShownData
    {
        internal AlertShownData(IStructHolder holder) : base(holder, 1594633536u)
        {
        }

        internal unsafe AlertShownData(IStructHolder owner, void* pointer) : base(owner, pointer, 1594633536u)
        {
        }

        protected unsafe AlertShownData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AlertShownData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class AlertActionData
    {
        internal AlertActionData(IStructHolder holder) : base(holder, 3549678235u)
        {
        }

        internal unsafe AlertActionData(IStructHolder owner, void* pointer) : base(owner, pointer, 3549678235u)
        {
        }

        protected unsafe AlertActionData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AlertActionData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class UiStatisticsIpmData
    {
        internal UiStatisticsIpmData(IStructHolder holder) : base(holder, 3486927197u)
        {
        }

        internal unsafe UiStatisticsIpmData(IStructHolder owner, void* pointer) : base(owner, pointer, 3486927197u)
        {
        }

        protected unsafe UiStatisticsIpmData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UiStatisticsIpmData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class RedefinedByPromoIpmData
    {
        internal RedefinedByPromoIpmData(IStructHolder holder) : base(holder, 3397327522u)
        {
        }

        internal unsafe RedefinedByPromoIpmData(IStructHolder owner, void* pointer) : base(owner, pointer, 3397327522u)
        {
        }

        protected unsafe RedefinedByPromoIpmData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected RedefinedByPromoIpmData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class OfferIpmData
    {
        internal OfferIpmData(IStructHolder holder) : base(holder, 4176425254u)
        {
        }

        internal unsafe OfferIpmData(IStructHolder owner, void* pointer) : base(owner, pointer, 4176425254u)
        {
        }

        protected unsafe OfferIpmData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected OfferIpmData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class SelectedOfferItemData
    {
        internal SelectedOfferItemData(IStructHolder holder) : base(holder, 3296186580u)
        {
        }

        internal unsafe SelectedOfferItemData(IStructHolder owner, void* pointer) : base(owner, pointer, 3296186580u)
        {
        }

        protected unsafe SelectedOfferItemData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SelectedOfferItemData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class BalloonShownData
    {
        internal BalloonShownData(IStructHolder holder) : base(holder, 3648045443u)
        {
        }

        internal unsafe BalloonShownData(IStructHolder owner, void* pointer) : base(owner, pointer, 3648045443u)
        {
        }

        protected unsafe BalloonShownData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected BalloonShownData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class BalloonActionData
    {
        internal BalloonActionData(IStructHolder holder) : base(holder, 3514312061u)
        {
        }

        internal unsafe BalloonActionData(IStructHolder owner, void* pointer) : base(owner, pointer, 3514312061u)
        {
        }

        protected unsafe BalloonActionData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected BalloonActionData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class UiStatisticsIpmDataWithTrackingId
    {
        internal UiStatisticsIpmDataWithTrackingId(IStructHolder holder) : base(holder, 1071165668u)
        {
        }

        internal unsafe UiStatisticsIpmDataWithTrackingId(IStructHolder owner, void* pointer) : base(owner, pointer, 1071165668u)
        {
        }

        protected unsafe UiStatisticsIpmDataWithTrackingId(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected UiStatisticsIpmDataWithTrackingId(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class ToastShownData
    {
        internal ToastShownData(IStructHolder holder) : base(holder, 3261069104u)
        {
        }

        internal unsafe ToastShownData(IStructHolder owner, void* pointer) : base(owner, pointer, 3261069104u)
        {
        }

        protected unsafe ToastShownData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ToastShownData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class ToastActionData
    {
        internal ToastActionData(IStructHolder holder) : base(holder, 2198595709u)
        {
        }

        internal unsafe ToastActionData(IStructHolder owner, void* pointer) : base(owner, pointer, 2198595709u)
        {
        }

        protected unsafe ToastActionData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ToastActionData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }

    public partial class MessageBoxShownData
    {
        internal MessageBoxShownData(IStructHolder holder) : base(holder, 2850030664u)
        {
        }

        internal unsafe MessageBoxShownData(IStructHolder owner, void* pointer) : base(owner, pointer, 2850030664u)
        {
        }

        protected unsafe MessageBoxShownData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected MessageBoxShownData(IStructHolder holder, uint id) : base(holder, id)
        {
        }
    }
}
