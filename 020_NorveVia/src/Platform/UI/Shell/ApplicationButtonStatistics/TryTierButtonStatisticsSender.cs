/*
 * Reports show and click events of Try Tier buttons to the IPM statistics service for three
 * places: the FRW window, SaaS promo alerts and the sell screen. Each method guards the button
 * content, traces the event, asks ITryTierButtonHelper for the application button id that fits the
 * place, and passes that id with the content id to the service. For alerts the id is chosen by
 * feature, and for the sell screen by the default-content flag. Click events go to the
 * custom-button-click call, and show events go to the show-button call.
 */
namespace NorveVia.Platform.UI.Shell.ApplicationButtonStatistics;

using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;


/// <summary>
///     Ответственен за отправку статистики в ИПМ для Try Tier кнопок.
/// </summary>
public sealed class TryTierButtonStatisticsSender : ITryTierButtonStatisticsSender
{
    private readonly ITryTierButtonHelper _tryTierButtonHelper;
    private readonly IIpmStatisticsService _ipmStatisticsService;
    private readonly ComponentTracer _tracer = ComponentTracer.Get("UIStatistics");

    public TryTierButtonStatisticsSender(
        ITryTierButtonHelper tryTierButtonHelper,
        IIpmStatisticsService ipmStatisticsService)
    {
        // The guard's result is what gets stored, so each dependency is checked and assigned in
        // one step.
        _tryTierButtonHelper = tryTierButtonHelper.EnsureArgumentIsNotNull();
        _ipmStatisticsService = ipmStatisticsService.EnsureArgumentIsNotNull();
    }

    /// <summary>
    /// These are explicit interface implementations, so they can be called only through
    /// ITryTierButtonStatisticsSender and not through the class type.
    /// </summary>
    void ITryTierButtonStatisticsSender.SendFRWClickStatisticsAsync(TryTierButton tryTierButtonContent)
    {
        // The content is guarded first because its ContentId is read when the statistics are sent.
        tryTierButtonContent.ArgumentIsNotNull();

        _tracer.TraceInformation($"Send Try Application Button Click Statistics by Tier Button Content in FRW.");

        // The FRW button id takes no arguments, so in this path only the content id tells events
        // apart.
        var applicationButtonId = _tryTierButtonHelper.GetFRWApplicationButtonId();
        _ipmStatisticsService.SendStatisticsOnCustomButtonClickEventAsync(tryTierButtonContent.ContentId, applicationButtonId);
    }

    void ITryTierButtonStatisticsSender.SendFRWShownStatisticsAsync(TryTierButton tryTierButtonContent)
    {
        tryTierButtonContent.ArgumentIsNotNull();

        _tracer.TraceInformation($"Send Try Application Button Shown Statistics by Tier Button Content in FRW.");

        var applicationButtonId = _tryTierButtonHelper.GetFRWApplicationButtonId();
        _ipmStatisticsService.SendStatisticsOnShowButtonAsync(tryTierButtonContent.ContentId, applicationButtonId);
    }

    void ITryTierButtonStatisticsSender.SendSaasPromoAlertClickStatisticsAsync(TryTierButton tryTierButtonContent, FeatureId featureId)
    {
        tryTierButtonContent.ArgumentIsNotNull();

        _tracer.TraceInformation($"Send Try Application Button Click Statistics by Tier Button Content in Saas promo alert = {featureId}.");
        // The feature is passed to the helper so it can pick the application button id for the
        // alert the button appeared in.
        var applicationButtonId = _tryTierButtonHelper.GetSaasPromoAlertApplicationButtonId(featureId);
        _ipmStatisticsService.SendStatisticsOnCustomButtonClickEventAsync(tryTierButtonContent.ContentId, applicationButtonId);
    }

    void ITryTierButtonStatisticsSender.SendSaasPromoAlertShownStatisticsAsync(TryTierButton tryTierButtonContent, FeatureId featureId)
    {
        tryTierButtonContent.ArgumentIsNotNull();

        _tracer.TraceInformation($"Send Try Application Button Shown Statistics by Tier Button Content in Saas promo alert = {featureId}.");
        var applicationButtonId = _tryTierButtonHelper.GetSaasPromoAlertApplicationButtonId(featureId);
        _ipmStatisticsService.SendStatisticsOnShowButtonAsync(tryTierButtonContent.ContentId, applicationButtonId);
    }

    void ITryTierButtonStatisticsSender.SendSellScreenClickStatisticsAsync(TryTierButton tryTierButtonContent, bool isDefaultSellScreenContent)
    {
        tryTierButtonContent.ArgumentIsNotNull();

        _tracer.TraceInformation($"Send Try Application Button Click Statistics by Tier Button Content in Default Sell Screen content = {isDefaultSellScreenContent}.");
        // The flag is passed through so the helper can pick the button id for default or
        // non-default sell-screen content.
        var applicationButtonId = _tryTierButtonHelper.GetSellScreenApplicationButtonId(isDefaultSellScreenContent);
        _ipmStatisticsService.SendStatisticsOnCustomButtonClickEventAsync(tryTierButtonContent.ContentId, applicationButtonId);
    }

    void ITryTierButtonStatisticsSender.SendSellScreenShownStatisticsAsync(TryTierButton tryTierButtonContent, bool isDefaultSellScreenContent)
    {
        tryTierButtonContent.ArgumentIsNotNull();

        _tracer.TraceInformation($"Send Try Application Button Shown Statistics by Tier Button Content in Default Sell Screen content = {isDefaultSellScreenContent}.");
        var applicationButtonId = _tryTierButtonHelper.GetSellScreenApplicationButtonId(isDefaultSellScreenContent);
        // This matches the click case above but reports through the show-button call.
        _ipmStatisticsService.SendStatisticsOnShowButtonAsync(tryTierButtonContent.ContentId, applicationButtonId);
    }
}
