/*
 * Creates the localizer for a scope and a requested type. It first resolves the scope's
 * parameters, then matches the type against each concrete Draveza class and the interfaces that
 * class serves. The string localizer gets only the resolved scope, while the xaml, image and file
 * localizers get the full parameters.
 */
using NorveVia.UI.Core.Visuals.Localization.Localizers;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Files;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml;
using System;

namespace NorveVia.UI.Core.Visuals.Localization
{
    /// <summary>
    /// Maps each requested localizer type, concrete or interface, to one of the Draveza
    /// localizers.
    /// </summary>
    public sealed class DravezaLocalizerFactory
        : LocalizerFactoryBase
    {
        private readonly LocalizerParameterFactory _parametersFactory;

        public DravezaLocalizerFactory(LocalizerParameterFactory parametersFactory)
        {
            Guard.ArgumentIsNotNull(parametersFactory);
            _parametersFactory = parametersFactory;
        }

        protected override ILocalizer CreateLocalizer(string scope, Type localizerType)
        {
            // Parameters are resolved before the type is checked, so this call runs even for a
            // type that ends in the exception below.
            LocalizerParameters localizerParameters = _parametersFactory.Resolve(scope, localizerType);

            // The plain and the extended string interfaces both map to the same string localizer.
            if (localizerType == typeof(DravezaStringLocalizer) ||
                localizerType == typeof(IStringLocalizer) ||
                localizerType == typeof(IKisStringLocalizer))
            {
                return new DravezaStringLocalizer(localizerParameters.Scope);
            }
               

            if (localizerType == typeof(DravezaXamlLocalizer) ||
                localizerType == typeof(IXamlLocalizer))
            {
                return new DravezaXamlLocalizer(localizerParameters);
            }
                

            if (localizerType == typeof(DravezaImageLocalizer) ||
                localizerType == typeof(IImageLocalizer))
            {
                return new DravezaImageLocalizer(localizerParameters);
            }
                

            if (localizerType == typeof(DravezaFileLocalizer) ||
                localizerType == typeof(IFileLocalizer))
            {
                return new DravezaFileLocalizer(localizerParameters);
            }
               
            // Any type not matched above ends here, and the message carries the scope text.
            throw new LocException("Failed to create localizer. Unknown type " + scope);
        }
    }
}
