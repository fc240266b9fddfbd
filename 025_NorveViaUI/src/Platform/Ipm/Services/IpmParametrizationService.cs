using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;

namespace NorveVia.UI.Platform.Ipm.Services;

/// <summary>
///     Service converting strings containing IPM parameters like "[[IPM(ProductInfo,"AllUsersDataFolder")]]" to strings with resolved parameter values.
/// </summary>
public class IpmParametrizationService
{
    /// <summary>
    ///     Default locale for localize resolving.
    /// </summary>
    public static Locale Locale { get; set; }

    private static readonly ComponentTracer Trace = ComponentTracer.Get("Ipm");

    /// <summary>
    ///     Create instance of <see cref="IpmParametrizationService"/> with params resolver.
    /// <param name="paramResolver">parameters resolver</param>
    /// </summary>
    public IpmParametrizationService(IIpmParamResolver paramResolver)
    {
        Guard.ArgumentIsNotNull(paramResolver);

        _paramResolver = paramResolver;
    }

    /// <summary>
    ///     Parse provided string, resolve all IPM parameters in it and return string with use of resolved parameters.
    /// <param name="text">input string</param>
    /// <param name="customParamResolver">additional source of params</param>
    /// </summary>
    public string ParametrizeString(string text, IIpmParamResolver customParamResolver = null)
    {
        // Null and empty strings come back unchanged without calling the localizer.
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }

        // The text is escaped first, and a custom resolver replaces the default one entirely
        // rather than adding to it.
        return LocalizedResourcesProvider.LocalizeString(
            EscapeParametrizationString(text),
            customParamResolver ?? _paramResolver);
    }

    /// <summary>
    ///     Resolve provided string and use it as IPM parameter if possible.
    /// <param name="parameter">input string</param>
    /// </summary>
    public string ResolveParameter(string parameter)
    {
        // Returns null when the resolver has no value for the parameter.
        var result = _paramResolver.Resolve(parameter)?.ToString();
        Trace.TraceInformation($"Resolved Ipm parameter {parameter}: {result}");
        return result;
    }

    /// <summary>
    /// Outer backslashes are trimmed and quotes escaped, so an input such as say "hi" reaches the
    /// localizer as say \"hi\" and does not break its quoted parameter syntax.
    /// </summary>
    private string EscapeParametrizationString(string text)
    {
        text = text.Trim('\\');
        return text.Replace("\"", "\\\"");
    }

    private readonly IIpmParamResolver _paramResolver;
}
