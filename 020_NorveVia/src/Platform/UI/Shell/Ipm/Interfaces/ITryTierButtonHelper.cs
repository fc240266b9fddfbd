/*
 * Checks try-tier button content for a button name or a trial opt-out URL. It also supplies
 * application button ids for a promo alert by feature, for the default or non-default sell screen,
 * and for FRW.
 */
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Platform.UI.Shell.Ipm.Interfaces
{
    public interface ITryTierButtonHelper
    {
        bool HasButtonName(TryTierButton tryTierButtonContent);

        bool HasTrialOptOutUrl(TryTierButton tryTierButtonContent);

        string GetSaasPromoAlertApplicationButtonId(FeatureId featureId);

        string GetSellScreenApplicationButtonId(bool isDefaultSellScreen);

        string GetFRWApplicationButtonId();
    }
}
