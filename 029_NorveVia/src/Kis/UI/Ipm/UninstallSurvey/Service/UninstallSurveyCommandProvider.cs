/*
 * Bridges the survey page to .NET: each public lower-case method takes string arguments from its
 * caller, parses any numeric ones, and raises a matching event. The view model elsewhere in this
 * document subscribes to these events. The constructor forwards every dependency unchanged to the
 * base provider. Parsing failures throw before any event is raised, so subscribers only ever
 * receive fully parsed values.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using NorveVia.Kis.UI.Browser.Service;
using NorveVia.Kis.UI.Ipm.HtmlResources;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.ItemNameResolver;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.OfferPrices.Services;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Licensing;

namespace NorveVia.Kis.UI.Ipm.UninstallSurvey.Service;

/// <summary>
/// ComVisible exposes the public methods below to COM callers, which is how they can be invoked by
/// name.
/// </summary>
[ComVisible(true)]
[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
public sealed class UninstallSurveyCommandProvider : KisIpmBaseCommandProvider
{
    public UninstallSurveyCommandProvider(IpmParametrizationService parametrizationService,
        IIpmParamResolver paramResolver,
        IpmProductType ipmProductType,
        IIpmSettings ipmSettings,
        NorveVia.UI.Common.HtmlConverter.IOpenUrlService urlService,
        ICurrentUiThemeProvider uiThemeProvider,
        IAliasExecuter aliasExecuter,
        AgreementsManager agreementsManager,
        Func<OfferPricesProvider> offerPricesProvider,
        Func<NorveVia.Kis.UI.Services.Ipm.PurchaseCommandExecuter> purchaseCommandExecuter,
        Func<IPurchaseUrlProvider> purchaseUrlProviderFactory,
        Func<IExecutedCommandsHistory> executerCommandHistoryProvider,
        Func<IIpmNotificationsSuppressor> ipmNotificationsSuppressorFactory, 
        Func<IInternalLicenseStateProvider> subscriptionStateProvider,
        IBrowserOptions browserOptions,
        BaseTemplateUrlResolver templateUrlResolver,
        string itemName) : base(parametrizationService,
        paramResolver,
        ipmProductType,
        ipmSettings,
        urlService,
        uiThemeProvider,
        aliasExecuter,
        agreementsManager,
        offerPricesProvider,
        purchaseCommandExecuter,
        purchaseUrlProviderFactory,
        executerCommandHistoryProvider,
        ipmNotificationsSuppressorFactory, 
        subscriptionStateProvider,
        browserOptions,
        templateUrlResolver,
        itemName)
    {
    }

    public event Action<UninstallSurveyPageLoad>? PageLoadedChanged;

    public event Action<ulong>? SelectedAnswerIdChanged;

    public event Action<string>? CommentChanged;

    /// <summary>
    /// inputValues is a comma-separated list of answer IDs in display order. For example "3,1,2"
    /// gives AnswerIdsOrder [3, 1, 2], while an empty string or a blank entry such as "3,,2" throws
    /// from NumberParse.
    /// </summary>
    public void onPageLoaded(string surveyId, string questionId, string inputValues)
    {
        Trace.TraceInformation($"{GetType().Name} onPageLoaded. surveyId={surveyId}, questionId={questionId}, inputValues={inputValues}");

        var data = new UninstallSurveyPageLoad
        {
            SurveyId = NumberParse(surveyId),
            QuestionId = NumberParse(questionId),
            AnswerIdsOrder = inputValues.Split(",").Select(NumberParse).ToArray()
        };

        // With no handler attached, for example while the view model is deactivated, the load
        // report is dropped.
        PageLoadedChanged?.Invoke(data);
    }

    public void setAnswerId(string answerId)
    {
        Trace.TraceInformation($"{GetType().Name} setAnswerId. answerId={answerId}");

        // A non-numeric ID throws here, so SelectedAnswerIdChanged is never raised with a default
        // value.
        SelectedAnswerIdChanged?.Invoke(NumberParse(answerId));
    }

    public void setComment(string comment)
    {
        // Comments are passed through raw, with no parsing and no trace, unlike the other two
        // methods.
        CommentChanged?.Invoke(comment);
    }

    /// <summary>
    /// Accepts only what ulong.TryParse accepts, so "42" gives 42 while "-1", "1.5" or text throw
    /// ArgumentException.
    /// </summary>
    private ulong NumberParse(string value)
    {
        if (!ulong.TryParse(value, out var result))
            throw new ArgumentException($"Value '{value}' is not in correct format.");
        return result;
    }
}
