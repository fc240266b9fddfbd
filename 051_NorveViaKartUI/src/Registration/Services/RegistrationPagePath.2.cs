/*
 * Resolves the local registration HTML page to show by asking the native provider for a path and
 * returning it unchanged when it names an existing file. When it names a directory, one of four
 * page names is chosen from the edition and a Russian-locale check, and that file is returned if
 * it exists. Every failure is traced as a warning and returns an empty string: a non-OK provider
 * result, a missing page file, or a path that exists as neither. Callers must therefore treat
 * empty as "no page". The edition is fixed at construction, while the locale is read again on each
 * call.
 */
using System.IO;
using NorveVia.Kart.UI.Extensions;
using NorveVia.Kart.UI.Tracing;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Registration.Services;

/// <summary>
///  <see cref="RegistrationPagePath"></see> implements interface <see cref="IRegistrationPagePath"></see> described
/// registration page path logic.
/// </summary>
public sealed class RegistrationPagePath : BaseLogic, IRegistrationPagePath
{
    /// <summary>
    /// Registration page path provider,
    ///  <see cref="_registrationPagePathProvider"></see>
    /// </summary>
    private readonly IRegistrationPagePathProvider _registrationPagePathProvider;

    /// <summary>
    /// Handle edition true - HomeEdition, false-other edtion
    /// </summary>
    private readonly bool _isHomeEdition;

    /// <summary>
    /// RegistrationPagePath constructor
    /// <param name="registrationPagePathProvider"></param>
    /// </summary>
    public RegistrationPagePath(IRegistrationPagePathProvider registrationPagePathProvider, ProductEnvironment productEnvironment) : base(TraceComponents.Registration)
    {
        _registrationPagePathProvider = Guard.EnsureArgumentIsNotNull(registrationPagePathProvider);
        // The edition is stored once as a readonly flag, so page selection for this instance never
        // follows a later change of the environment's edition.
        _isHomeEdition = Guard.EnsureArgumentIsNotNull(productEnvironment).KartEdition == NorveVia.Platform.UI.Shell.ProductEdition.Home;
    }

    /// <inheritdoc />
    public string GetPath()
    {
        // The out path is used only after the result is checked, since a failed call gives no
        // usable path.
        var result = _registrationPagePathProvider.GetRegistrationPagePath(out var pagePath);

        if (result != ResultCode.sOk)
        {
            Tracer.TraceWarning($"'{nameof(IRegistrationPagePathProvider.GetRegistrationPagePath)}' failed with error: [{result}]");
            return string.Empty;
        }

        Tracer.TraceInformation($"Service returned registration page path: [{pagePath}]");

        // An existing file is returned as is, with no edition or locale check applied.
        if (File.Exists(pagePath))
        {
            return pagePath;
        }

        if (Directory.Exists(pagePath))
        {
            // A non-empty region decides alone; the language is consulted only when the region is
            // null or empty. For example, an empty region with a language that passes IsRuRegion
            // still selects a Russian page.
            var isRu = LocalizationPropertiesManager.LocalizationInfo.Region.IsNotNullOrEmpty() ? LocalizationPropertiesManager.LocalizationInfo.Region.IsRuRegion() : LocalizationPropertiesManager.LocalizationInfo.Language.IsRuRegion();
            var pageRelativePath = _isHomeEdition
                ? isRu ? "registration_home.html" : "registration_en_home.html"
                : isRu ? "registration.html" : "registration_en.html";
            // For example, a non-home edition with a non-Russian locale and provider directory D
            // resolves to D combined with registration_en.html.
            var path = Path.Combine(pagePath, pageRelativePath);
            if (File.Exists(path))
            {
                Tracer.TraceInformation($"Using registration page: [{path}]");
                return path;
            }
            Tracer.TraceWarning($"Registration HTML file not found: [{path}]");
            return string.Empty;
        }

        // Reached when the path is neither an existing file nor an existing directory, which
        // includes an empty path.
        Tracer.TraceWarning($"Registration page path does not exist: [{pagePath}]");
        return string.Empty;
    }
}
