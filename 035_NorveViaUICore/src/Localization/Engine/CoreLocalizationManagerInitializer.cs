using System.Collections.Generic;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;

namespace NorveVia.UI.Core.Localization.Engine;

/// <summary>
/// Provides extensions for initialization of <see cref="LocalizationManager"/>
/// </summary>
/// <remarks>
/// Be aware of use of obsolete functionality of LocalizationManager, cause the <see cref="CoreLocalizerFactory"/>
/// to cache localizer parameters in <see cref="LocalizerKey"/> for optimization store and comparison.
/// This key doesn't include the values of obsolete properties listed below.
/// 1) <see cref="LocalizationParameters.CultureName"/> any access to this property
///     will break localization, you must use <see cref="LocalizationParameters.CultureDirectoryPath"/>
/// 2) <see cref="LocalizationParameters.FallbackCultureFullDirectoryPath"/> any access to this property
///     will break localization, you must use <see cref="LocalizationParameters.CultureDirectoryPath"/>
/// </remarks>
public class CoreLocalizationManagerInitializer
{
    /// <summary>
    /// Initializes localization instance.
    /// </summary>
    /// <remarks>
    /// Every inheritor must use the same arguments of LocalizationManager initialization method
    /// </remarks>
    public void Initialize()
    {
        var fullCultureName = LocalizationPropertiesManager.FullCultureName;
        var uiTheme         = LocalizationPropertiesManager.UiTheme;
        var productSpecificFolder = LocalizationPropertiesManager.ProductSpecificFolder;
        // Prefix, factory, browsers and exception handlers are all set on the same parameters
        // object that goes to LocalizationManager.Initialize, so inheritors change lookup
        // behaviour only through the virtual hooks below.
        var parameters      = new LocalizationParameters(fullCultureName, uiTheme, null, null, null)
                              {
                                  Prefix                  = productSpecificFolder,
                                  LocalizerFactory        = parameters => new CoreLocalizerFactory(parameters),
                                  ResourceBrowsers        = GetResourceBrowsers(),
                                  ExceptionPolicySettings = new LocExceptionPolicySettings
                                                            {
                                                                MarkupExceptionHandler     = ProcessLocException,
                                                                LocalizerExceptionHandler  = ProcessLocException,
                                                                ResourceExceptionHandler   = ProcessLocException,
                                                            }
                              };
        LocalizationManager.Initialize(parameters);
    }

    protected virtual IList<string> GetAssembliesPriority()
    {
        return new List<string>();
    }

    /// <summary>
    /// Order is lookup priority: the custom root first, then the standard root, then embedded
    /// assembly resources. At each root, loose files come before resources.zip, so a loose file
    /// overrides the archived copy.
    /// </summary>
    protected virtual IResourceBrowser[] GetResourceBrowsers()
    {
        var rootUri = LocalizationPropertiesManager.RootUri;
        var customRootUri = LocalizationPropertiesManager.CustomRootUri;

        var browsers = new List<IResourceBrowser>();
        // An empty or null root adds no browser at all. When both roots are missing, only the
        // assembly browser remains.
        if (!string.IsNullOrEmpty(customRootUri))
        {
            browsers.Add(new FileSystemResourceBrowser(customRootUri, false));
            browsers.Add(new ZipArchiveResourceBrowser(customRootUri, false, "resources.zip"));
        }
        if (!string.IsNullOrEmpty(rootUri))
        {
            browsers.Add(new FileSystemResourceBrowser(rootUri, false));
            browsers.Add(new ZipArchiveResourceBrowser(rootUri, false, "resources.zip"));
        }
        // The assembly browser is always added last, so lookup has a final source even when no
        // root path is configured.
        browsers.Add(new AssemblyResourceBrowser("resources/", true, GetAssembliesPriority()));

        return browsers.ToArray();
    }
          
    /// <summary>
    /// Marks every markup, localizer and resource failure as handled after passing it to
    /// ExceptionPolicy, so a localization error does not propagate further.
    /// </summary>
    private void ProcessLocException(LocExceptionArgs args)
    {
        args.Handled = true;
        ExceptionPolicy.ProcessException(args.Exception, args.Description);
    }
}
