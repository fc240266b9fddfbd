/*
 * Loads region navigation content through Prism's standard content loader, but resolves new views
 * from the Unity container with navigation parameters injected as constructor arguments. Each
 * LoadContent call builds a locator bound to that call's NavigationContext and hands it to a
 * private Prism loader subclass, which also widens how existing region views are matched to the
 * navigation contract. When the container builds a view, any parameter whose name matches a
 * constructor parameter has its string converted to that parameter's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CommonServiceLocator;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using Prism.Regions;
using Prism.Regions.Behaviors;

namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
    public sealed class RegionNavigationContentLoader : IRegionNavigationContentLoader
    {
        private readonly IUnityContainer _container;

        public RegionNavigationContentLoader(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            _container = container;
        }

        public object? LoadContent(IRegion? region, NavigationContext? navigationContext)
        {
            Guard.ArgumentIsNotNull(region);
            Guard.ArgumentIsNotNull(navigationContext);

            // Building the locator and inner loader anew on every call ties the parameter
            // overrides to this navigation only, so values from an earlier request cannot reach a
            // later resolution.
            var serviceLocator = new NavigationContextBasedServiceLocator(_container, navigationContext);
            var regionContentLoader = new InnerRegionNavigationContentLoader(serviceLocator);
            var content = regionContentLoader.LoadContent(region, navigationContext);
            return content;
        }

        private sealed class InnerRegionNavigationContentLoader : global::Prism.Regions.RegionNavigationContentLoader
        {
            public InnerRegionNavigationContentLoader(IServiceLocator serviceLocator)
                : base(serviceLocator)
            {
            }

            /// <summary>
            /// Picks existing region views that can serve the navigation contract: a view qualifies
            /// when the escaped short name or escaped full name of its wrapper interface or view
            /// type equals the contract, compared ordinally and so case-sensitively.
            /// </summary>
            protected override IEnumerable<object>? GetCandidatesFromRegion(IRegion region, string? candidateNavigationContract)
            {
                if (region == null)
                    throw new ArgumentNullException(nameof(region));

                // Where is lazy, so the names are compared only when the base loader enumerates
                // the result.
                var candidates = region.Views.Where(view =>
                {
                    var viewType = view.GetWrapperInterfaceOrViewType();
                    //// Если приложение запущенно в реальном режиме и навигация осуществляется E-к регионом,
                    //// то в эти регионы представления, помимо их контроллеров, добавляется ещё WizardFrame.
                    //// Чтобы переход к представлению контроллера происходил в любом случае мы сравниваем,
                    //// помимо его названия типа, ещё и имя, это работает и при запуске в тестовом режиме.
                    return string.Equals(viewType.Name.GetEscapedName(), candidateNavigationContract, StringComparison.Ordinal)
                    || string.Equals(viewType.FullName.GetEscapedName(), candidateNavigationContract, StringComparison.Ordinal);
                });
                return candidates;
            }
        }

        /// <summary>
        /// Service locator that supports only the keyed generic GetInstance; every other lookup
        /// throws NotSupportedException, so the inner loader works only while it resolves through
        /// that overload.
        /// </summary>
        private sealed class NavigationContextBasedServiceLocator : IServiceLocator
        {
            private readonly IUnityContainer _container;
            private readonly NavigationContext _navigationContext;

            public NavigationContextBasedServiceLocator(IUnityContainer container, NavigationContext navigationContext)
            {
                Guard.ArgumentIsNotNull(container);
                Guard.ArgumentIsNotNull(navigationContext);
                _container = container;
                _navigationContext = navigationContext;
            }

            public object GetService(Type serviceType)
            {
                throw new NotSupportedException();
            }

            public object GetInstance(Type serviceType)
            {
                throw new NotSupportedException();
            }

            public object GetInstance(Type serviceType, string key)
            {
                throw new NotSupportedException();
            }

            public IEnumerable<object> GetAllInstances(Type serviceType)
            {
                throw new NotSupportedException();
            }

            public TService GetInstance<TService>()
            {
                throw new NotSupportedException();
            }

            public IEnumerable<TService> GetAllInstances<TService>()
            {
                throw new NotSupportedException();
            }

            public TService GetInstance<TService>(string key)
            {
                // Every navigation parameter becomes one override keyed by its name, with its
                // value reduced to a string by ToString; a null value stays null rather than
                // becoming text.
                var resolverOverrides = _navigationContext.Parameters.Select(parameter => new PrimitiveParameterOverride(parameter.Key, parameter.Value?.ToString()))
                    .ToArray();
                // The key passed by the loader is used as the registration name, and the overrides
                // are supplied only to this single Resolve call.
                return (TService)_container.Resolve(typeof(TService), key, resolverOverrides);
            }
        }

        private sealed class PrimitiveParameterOverride : ResolverOverride
        {
            private readonly string _parameterName;
            private readonly string _parameterValue;

            public PrimitiveParameterOverride(string parameterName, string parameterValue)
            {
                Guard.ArgumentIsNotNullOrWhiteSpace(parameterName, $"{nameof(parameterName)} must not be null or white space", nameof(parameterName));

                _parameterName = parameterName;
                _parameterValue = parameterValue;
            }

            public override bool TryGetOverride(Type ownerType, Type? dependencyType, string? dependencyName, out object? value)
            {
                if (_parameterName != dependencyName)
                {
                    value = null;
                    return false;
                }

                // Collects the distinct types of constructor parameters with this name across all
                // constructors of the owner type; two constructors that both take int count yield
                // one int entry.
                var parameterTypes = ownerType.GetConstructors().SelectMany(o => o.GetParameters()).Where(o => o.Name == _parameterName).Select(o => o.ParameterType).Distinct().ToArray();

                // No constructor declares such a parameter, so the dependency is left to the
                // container's normal resolution.
                if (parameterTypes.Length == 0)
                {
                    value = null;
                    return false;
                }

                // Without a single target type the string cannot be converted, so a name declared
                // as int in one constructor and string in another fails the resolution.
                if (parameterTypes.Length > 1)
                    throw new NotSupportedException($"\"{_parameterName}\" parameter has different types in {ownerType} type constructors.");

                var parameterType = parameterTypes[0];

                var finalValue = ConvertParameterToType(_parameterValue, parameterType);
                value = finalValue;

                return true;
            }

            /// <summary>
            /// Nullable types recurse on their underlying type after mapping null to null, enums
            /// are parsed from member name or numeric text, and the rest go through
            /// Convert.ChangeType, so "5" with int? becomes 5.
            /// </summary>
            private static object ConvertParameterToType(string parameterValue, Type parameterType)
            {
                var underlyingType = Nullable.GetUnderlyingType(parameterType);
                if (underlyingType != null)
                    return parameterValue == null ? null : ConvertParameterToType(parameterValue, underlyingType);

                // Если тип просят конвертировать в enum, конвертим именно в enum
                if (parameterType.IsEnum)
                    return Enum.Parse(parameterType, parameterValue);

                // Почти все типы поддерживают такую плавку
                // https://msdn.microsoft.com/ru-ru/library/system.convert.changetype(v=vs.110).aspx
                return Convert.ChangeType(parameterValue, parameterType);
            }
        }
    }
}
