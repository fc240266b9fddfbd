/*
 * Exposes commands to page script through COM: it fills localization templates, reports agreement
 * status, opens URLs, help topics and sized browser frames, and records survey choices and an
 * auto-close flag. Every URL-opening call ends in openUrl, which sends a "template:" URL to the
 * template URL resolver's CreateUrl and any other URL to its ResolveUrl before launching it. Each
 * collaborator is passed to the constructor, checked by Guard and kept for the handler's life.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services.DefaultBrowsers;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Services.Licensing;

namespace NorveVia.Ksde.UI.Ipm.Services;

/// <summary>
/// ComVisible exposes the public members under their exact lower-camel names, so renaming one
/// changes the name late-bound callers must use.
/// </summary>
[ComVisible(true)]
[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
public class IpmCommandHandler : BaseCommandHandler
{
    protected static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.JavaScript);

    private readonly AgreementsManager _agreementsManager;
    private readonly ICoreFeatureFlagsProvider _coreFeatureFlagsProvider;
    private readonly BaseTemplateUrlResolver _urlResolver;
    private readonly UrlLauncher _urlLauncher;
    private readonly IUserSurveyChoice _userSurveyChoice;

    private readonly IpmParamResolver _paramResolver;
    private bool _isAutoClosed;

    public IpmCommandHandler(IpmParamResolver paramResolver,
        AgreementsManager agreementsManager,
        UrlLauncher urlLauncher,
        BaseTemplateUrlResolver urlResolver,
        IUserSurveyChoice userSurveyChoice,
        ICoreFeatureFlagsProvider coreFeatureFlagsProvider)
    {
        Guard.ArgumentIsNotNull(paramResolver, nameof(paramResolver));
        Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
        Guard.ArgumentIsNotNull(urlLauncher, nameof(urlLauncher));
        Guard.ArgumentIsNotNull(urlResolver, nameof(urlResolver));
        Guard.ArgumentIsNotNull(userSurveyChoice, nameof(userSurveyChoice));
        Guard.ArgumentIsNotNull(coreFeatureFlagsProvider, nameof(coreFeatureFlagsProvider));

        _paramResolver = paramResolver;
        _agreementsManager = agreementsManager;
        _urlLauncher = urlLauncher;
        _urlResolver = urlResolver;
        _userSurveyChoice = userSurveyChoice;
        _coreFeatureFlagsProvider = coreFeatureFlagsProvider;
    }

    public string getTemplateSubstitutionText(string text)
    {
        Trace.TraceInformation($"Try to resolve: {text}");
        try
        {
            // Any exception from the resolver is caught and the input text is returned unchanged,
            // so a failed resolution gives the original text back instead of an error.
            return _paramResolver.ParametrizeLocalizationString(text);
        }
        catch (Exception)
        {
            return text;
        }
    }

    public string getUserAgreements()
    {
        Trace.TraceInformation("getUserAgreements()");
        return _agreementsManager.GetAllAgreementsStatusJson();
    }

    public void openApplicationPage(string page)
    {
        Trace.TraceInformation($"Open application page: {page}");
        // Goes through openUrl, so "template:" pages are handled the same way as other URLs.
        openUrl(page);
    }

    public void openUrl(string url)
    {
        Guard.ArgumentIsNotNull(url, nameof(url));
        Trace.TraceInformation($"Open url {url}");
        var resolvedUrl = ResolveUrl(url);

        _urlLauncher.LaunchUrl(resolvedUrl);
    }

    public void openHelp(object? topicId)
    {
        // A null topic is ignored; any other object is passed as its ToString text.
        if (topicId == null) return;

        HelpProvider.ShowHelpTopic(topicId.ToString()!);
    }

    public void openWindow(string url, int cx, int cy)
    {
        try
        {
            // The frame gets the raw url at size cx by cy; when OpenFrame returns false the url
            // goes to openUrl instead, where template resolution applies. Errors the launcher
            // reports go to the same exception policy as errors caught here, including any from
            // the fallback.
            BrowserFrameLauncher launcher = new(
                (e) => ExceptionPolicy.ProcessExceptionInService(e));
            if (!launcher.OpenFrame(url, cx, cy))
                openUrl(url);
        }
        catch (Exception e)
        {
            ExceptionPolicy.ProcessExceptionInService(e, "can open url");
        }
    }

    public void completeSurvey()
    {
        _userSurveyChoice.CompleteSurvey();

        // Traced after the call, so the line is written only if the choice call returns normally.
        Trace.TraceInformation("Survey was completed");
    }

    public void declineSurvey()
    {
        _userSurveyChoice.DeclineSurvey();

        Trace.TraceInformation("Survey was declined");
    }

    private const string TemplatePrefix = "template:";

    /// <summary>
    /// A plain flag for the script side to read and write; each access is traced, and nothing else
    /// in this class reads it.
    /// </summary>
    public bool isAutoClosed
    {
        get
        {
            Trace.TraceInformation($"Get IsAutoClosed: {_isAutoClosed}");
            return _isAutoClosed;
        }
        set
        {
            _isAutoClosed = value;
            Trace.TraceInformation($"Set IsAutoClosed: {_isAutoClosed}");
        }
    }

    private string ResolveUrl(string externalUrl)
    {
        return externalUrl.ToLowerInvariant().StartsWith(TemplatePrefix)
            ? _urlResolver.CreateUrl(externalUrl.Substring(TemplatePrefix.Length), string.Empty)
            : _urlResolver.ResolveUrl(externalUrl);
    }
}
