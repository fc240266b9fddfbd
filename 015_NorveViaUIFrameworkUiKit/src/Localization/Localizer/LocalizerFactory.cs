using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Files;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer
{
    /// <summary>
    /// The default factory: the engine's own string, image, file and XAML localizers, each built
    /// with the parameters of its scope.
    /// </summary>
    public class LocalizerFactory : LocalizerFactoryBase
    {
        private readonly LocalizerParameterFactory _parametersFactory;

        public LocalizerFactory(LocalizerParameterFactory parametersFactory)
        {
            _parametersFactory = Guard.EnsureArgumentIsNotNull(parametersFactory, null, nameof(parametersFactory));
        }

        protected sealed override ILocalizer CreateLocalizer(string scope, Type localizerType) =>
            CreateLocalizer(_parametersFactory.Resolve(scope, localizerType), localizerType);

        protected virtual ILocalizer CreateLocalizer(LocalizerParameters parameters, Type type)
        {
            if (type.IsAssignableFrom(typeof(StringLocalizer)))
            {
                var scope = parameters.Scope;
                return scope.Scope.Equals(scope.FallbackScope, StringComparison.OrdinalIgnoreCase)
                    ? new StringLocalizer(parameters)
                    : new StringLocalizer(parameters, Resolve(scope.FallbackScope, typeof(IStringLocalizer)) as IStringLocalizer);
            }

            if (type.IsAssignableFrom(typeof(ImageLocalizer)))
            {
                return new ImageLocalizer(parameters);
            }

            if (type.IsAssignableFrom(typeof(FileLocalizer)))
            {
                return new FileLocalizer(parameters);
            }

            if (type.IsAssignableFrom(typeof(XamlLocalizer)))
            {
                return new XamlLocalizer(parameters);
            }

            throw new LocException($"Failed to create localizer. Unknown type {type.FullName} of scope {parameters.Scope}");
        }
    }
}
