/*
 * Builds the localization parameters used for a given culture and release mode, working from the
 * backend support service and the provider of overridden resource paths. MakeParameters sets the
 * static release-mode flag on LocExceptionPolicySettings. It then returns parameters that carry a
 * theme chosen from the product type and one assembly resource browser over three assemblies. All
 * three kinds of localization exception go to a single handler that consumes them and traces them
 * as errors. Localizer creation is deferred: MakeLocalizerFactory is handed over as a delegate,
 * and it builds a SetupLocalizerFactory that shares this object's two dependencies.
 */
using System;
using System.Collections.Generic;
using NorveVia.Setup.UI.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Setup.UI.Services.Localization
{
    internal class LocalizationParametersFactory : ILocalizationParametersFactory
    {
        /// <summary>
        /// Root path prefix handed to the assembly resource browser; visual resources are looked up
        /// beneath it.
        /// </summary>
        private const string VisualResourcesInternalRoot = "resources/";

        private readonly IBackendSupport _support;

        /// <summary>
        /// Tracer bound to the localization engine component; each of the three exception handlers
        /// writes through it.
        /// </summary>
        private readonly ComponentTracer _tracer =
            ComponentTracer.Get(NorveVia.UI.Core.Log.CoreTraceComponents.LocalizationEngine);
        private readonly IOverriddenResourcesPathProvider _overriddenResourcesPathProvider;

        public LocalizationParametersFactory(IBackendSupport support, IOverriddenResourcesPathProvider overriddenResourcesPathProvider)
        {
            // Both dependencies are checked here, so MakeLocalizerFactory and GetUiTheme can use
            // them without null checks.
            Guard.ArgumentIsNotNull(support, nameof(support));
            Guard.ArgumentIsNotNull(overriddenResourcesPathProvider, nameof(overriddenResourcesPathProvider));

            _support = support;
            _overriddenResourcesPathProvider = overriddenResourcesPathProvider;
        }

        public LocalizationParameters MakeParameters(string culture, bool isReleaseMode)
        {
            // Set through the type rather than an instance, so the flag is shared and the most
            // recent MakeParameters call decides it for all settings objects.
            LocExceptionPolicySettings.IsReleaseMode = isReleaseMode;
            // MakeLocalizerFactory is passed as a method group, not called, so no
            // SetupLocalizerFactory is built at this point.
            return new LocalizationParameters(culture, MakeLocalizerFactory)
            {
                Theme = GetUiTheme(),
                ResourceBrowsers = new IResourceBrowser[] { new AssemblyResourceBrowser(VisualResourcesInternalRoot, true, GetAssembliesPriority()) },
                ExceptionPolicySettings = new LocExceptionPolicySettings
                {
                    LocalizerExceptionHandler = OnLocalizerException,
                    MarkupExceptionHandler = OnMarkupException,
                    ResourceExceptionHandler = OnResourceException,
                },
            };
        }

        private LocalizerFactory MakeLocalizerFactory(LocalizerParameterFactory localizerParameterFactory)
        {
            return new SetupLocalizerFactory(_support, localizerParameterFactory, _overriddenResourcesPathProvider);
        }
        
        /// <summary>
        /// Passed to the resource browser as its assembly priority; the order of the three names is
        /// that priority, so reordering them changes it.
        /// </summary>
        private IEnumerable<string> GetAssembliesPriority()
        {
            return new [] {"NorveVia.Setup.UI", "NorveVia.Setup.UI.Visuals", "NorveVia.Setup.UI.Core"};
        }
        
        private void OnLocalizerException(LocExceptionArgs args) => TraceAndHandleLocException("Localizer exception", args);
        private void OnMarkupException(LocExceptionArgs args) => TraceAndHandleLocException("Markup exception", args);
        private void OnResourceException(LocExceptionArgs args) => TraceAndHandleLocException("Resource exception", args);

        /// <summary>
        /// Sets Handled to true before tracing, then writes one error line containing the title and
        /// description, followed by the full exception text on the next line.
        /// </summary>
        private void TraceAndHandleLocException(string title, LocExceptionArgs args)
        {
            args.Handled = true;
            _tracer.TraceError($"{title}: {args.Description}\n{args.Exception}");
        }

	    /// <summary>
	    /// Only ZENNONIX gets the "dark" theme. Null leaves the default theme for every other product
	    /// type.
	    /// </summary>
	    private string GetUiTheme()
        {
            if (_support.GetProductType() != InstallationProductTypeId.ZENNONIX)
            {
                return null; // default
            }

            return "dark";
        }
    }
}
