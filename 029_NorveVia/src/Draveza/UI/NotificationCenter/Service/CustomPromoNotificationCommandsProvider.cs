/*
 * Builds the delegate for the custom-notification action from the notification's customized data.
 * The data must carry a non-empty content id and a non-blank button name. A purchase scenario is
 * then created and an application-page alias is preferred over the button URL. When the promo-page
 * launcher can create navigation, it wraps whichever of the two was chosen. Only the plain URL
 * path reports a web-browser action, and any other action id, absent data or failed check returns
 * null.
 */
using System;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.NotificationCenter.Service.Interfaces;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.Service;

public sealed class CustomPromoNotificationCommandsProvider : ICommandsProvider
{
    public const string PromoPageButtonItemName = "PromoPageButton";
    public const string AdviceButtonItemName = "AdviceButton";

    public CustomPromoNotificationCommandsProvider(IAliasExecuter aliasExecuter,
        IOpenUrlService openUrlService,
        PurchaseScenarioHolder purchaseScenarioHolder,
        ICustomNotificationPromoPageViewLauncher customNotificationPromoPageViewLauncher,
        ValidatorsFactory validatorsFactory)
    {
        _aliasExecuter = aliasExecuter.EnsureArgumentIsNotNull();
        _openUrlService = openUrlService.EnsureArgumentIsNotNull();
        _purchaseScenarioHolder = purchaseScenarioHolder.EnsureArgumentIsNotNull();
        _customNotificationPromoPageViewLauncher = customNotificationPromoPageViewLauncher.EnsureArgumentIsNotNull();
        _urlValidator = validatorsFactory.EnsureArgumentIsNotNull().Url();
    }

    public Action? GetAction(ActionId actionId, Notification notification, out bool isWebBrowserAction)
    {
        isWebBrowserAction = false;

        // Checked first so no data is read and no scenario is created for ids that other providers
        // handle.
        if (actionId is not ActionId.CustomNotificationAction)
        {
            return default;
        }

        var customAction =
                notification.TryGetCustomizedData()
                    .If(data => data.ContentId != Guid.Empty)
                    .If(data => !string.IsNullOrWhiteSpace(data.ButtonName))
                    .Chain(data =>
                     {
                         // Both the UI tag and the advice type follow PromoPage: with a promo page
                         // they are PromoPageButton and Recommendation.PromoPage.Action, without
                         // one AdviceButton and Recommendation.Action.
                         var actionUiControlNameTag = data.PromoPage.HasValue
                             ? PromoPageButtonItemName
                             : AdviceButtonItemName;

                         var adviceType = data.PromoPage.HasValue
                             ? "Recommendation.PromoPage.Action"
                             : "Recommendation.Action";

                         // Runs during resolution, before the user acts; the delegates built below
                         // read CurrentScenario only when invoked, so they use whatever scenario
                         // is current at that moment.
                         _purchaseScenarioHolder
                             .CreateScenario(adviceType)
                             .AddIpmContent<RecommendationCustomization>(data.ContentId.ToString(), false);

                         // The alias path is taken only when ApplicationPage has a value the alias
                         // executer accepts and is marked as a non-web action; urlCustomAction is
                         // supplied as the alternative when no valid alias exists.
                         var ipmCustomAction = data.ApplicationPage
                                 .If(_aliasExecuter.IsAliasValid)
                                 .Chain(@alias =>
                                     Option.FromReference(new CustomAction(false,
                                         () => _aliasExecuter.TryExecuteAlias(@alias, actionUiControlNameTag,
                                             _purchaseScenarioHolder.CurrentScenario))),
                                     urlCustomAction);

                         // A local function, so the URL is only validated if the alias path gave
                         // nothing; a URL passes when the validator returns
                         // default(UrlValidationError), and the result is a web action.
                         Option<CustomAction> urlCustomAction() => data.ButtonUri
                                     .If(url => _urlValidator.Validate(url) == default(UrlValidationError))
                                     .Lift(url =>
                                         new CustomAction(true,
                                             () => _openUrlService.OpenUrl(url, actionUiControlNameTag,
                                                 _purchaseScenarioHolder.CurrentScenario)));

                         var commandFactory = new NotificationCommandFactory(notification);

                         // The chosen action is wrapped in a TaskAction command and offered to the
                         // promo-page launcher. If the launcher returns navigation, that becomes a
                         // non-web action, so a URL opened through the promo page no longer sets
                         // isWebBrowserAction. Without navigation, ipmCustomAction is returned
                         // unchanged.
                         return ipmCustomAction
                                 .Chain(action =>
                                     _customNotificationPromoPageViewLauncher
                                         .TryCreatePromoPageNavigation(data, commandFactory.CreateCommand(
                                             ActionId.CustomNotificationAction, action.action, action.isWebAction,
                                             NotificationCommandSource.TaskAction))
                                         .Lift(a => new CustomAction(false, a)))
                                 .Chain(action => Option.FromReference(action), () => ipmCustomAction);
                     });

        if (customAction.HasValue)
        {
            var (webAction, action) = customAction.Value;
            isWebBrowserAction = webAction;

            return action;
        }

        return null;
    }

    private readonly IAliasExecuter _aliasExecuter;
    private readonly IOpenUrlService _openUrlService;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    private readonly ICustomNotificationPromoPageViewLauncher _customNotificationPromoPageViewLauncher;
    private readonly IValidatorBuilder<UrlValidationError> _urlValidator;

    private sealed record CustomAction(bool isWebAction, Action action);
}
