/*
 * Loads the view for a Prism region navigation request, passing the navigation parameters into the
 * constructors of newly created views. LoadContent builds a service locator bound to the current
 * NavigationContext and hands it to a Prism RegionNavigationContentLoader subclass. That subclass
 * first matches existing region views by type name and otherwise asks the locator for a new view.
 * The locator's keyed GetInstance wraps each navigation parameter in a PrimitiveParameterOverride,
 * which converts the parameter's text to the type the matching constructor parameter declares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CommonServiceLocator;
using FeatureProxyFramework;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Utils;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
    public sealed class RegionNavigationContentLoader : IRegionNavigationContentLoader
    {
        private readonly IUnityContainer _container;

        public RegionNavigationContentLoader([NotNull] IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));

            _container = container;
        }

        /// <summary>
        /// A new locator and inner loader are built on every call, so the parameter overrides come
        /// from this navigationContext only and nothing carries over between navigations.
        /// </summary>
        public object LoadContent([NotNull] IRegion region, [NotNull] NavigationContext navigationContext)
        {
            Guard.ArgumentIsNotNull(region, nameof(region));
            Guard.ArgumentIsNotNull(navigationContext, nameof(navigationContext));

            var serviceLocator = new NavigationContextBasedServiceLocator(_container, navigationContext);
            var loader = new InnerRegionNavigationContentLoader(serviceLocator);
            var result = loader.LoadContent(region, navigationContext);
            return result;
        }

        private sealed class InnerRegionNavigationContentLoader : global::Prism.Regions.RegionNavigationContentLoader
        {
            public InnerRegionNavigationContentLoader([NotNull] IServiceLocator serviceLocator)
                : base(serviceLocator)
            {
            }

            /// <summary>
            /// Prism's base loader calls this to find views already in the region that could serve
            /// the navigation. A view matches when the escaped short name or escaped full name of
            /// its wrapper interface or view type equals the contract. The comparison is ordinal
            /// and therefore case-sensitive. An empty result leaves the base loader to create a new
            /// view.
            /// </summary>
            protected override IEnumerable<object> GetCandidatesFromRegion(
                IRegion region,
                string candidateNavigationContract)
            {
                if (region == null)
                    throw new ArgumentNullException(nameof(region));

                return region.Views.Where(view =>
                {
                    var viewType = view.GetWrapperInterfaceOrViewType();
                    return string.Equals(viewType.Name.GetEscapedName(), candidateNavigationContract, StringComparison.Ordinal) ||
                           string.Equals(viewType.FullName.GetEscapedName(), candidateNavigationContract, StringComparison.Ordinal);
                });
            }
        }

        private sealed class NavigationContextBasedServiceLocator : IServiceLocator
        {
            private readonly IUnityContainer _container;
            private readonly NavigationContext _navigationContext;

            public NavigationContextBasedServiceLocator([NotNull] IUnityContainer container, [NotNull] NavigationContext navigationContext)
            {
                Guard.ArgumentIsNotNull(container, nameof(container));
                Guard.ArgumentIsNotNull(navigationContext, nameof(navigationContext));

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

            /// <summary>
            /// Only this overload resolves anything; every other member of the locator throws
            /// NotSupportedException. The key goes to the container unchanged, and each navigation
            /// parameter becomes an override keyed by its name. For example, a parameter id with
            /// value 42 reaches a constructor parameter named id as the text "42".
            /// </summary>
            public TService GetInstance<TService>(string key)
            {
                // Each parameter value is passed on as its ToString() text and converted back to
                // the constructor parameter's type in PrimitiveParameterOverride; a null parameter
                // value is passed on as null.
                var dependencyOverrides = _navigationContext.Parameters
                    .Select(parameter => new PrimitiveParameterOverride(parameter.Key, parameter.Value?.ToString()))
                    .ToArray();
                return (TService)_container.Resolve(typeof(TService), key, dependencyOverrides);
            }
        }

        /// <summary>
        /// Supplies one navigation parameter as a constructor argument, picked by parameter name
        /// and converted to whatever type the owner's constructors declare for that name.
        /// </summary>
        private sealed class PrimitiveParameterOverride : ResolverOverride
        {
            private readonly string _parameterName;
            private readonly string _parameterValue;

            public PrimitiveParameterOverride([NotNull] string parameterName, string parameterValue)
            {
                Guard.ArgumentIsNotNullOrWhiteSpace(
                    parameterName,
                    "parameterName must not be null or white space",
                    nameof(parameterName));
                _parameterName = parameterName;
                _parameterValue = parameterValue;
            }

            public override bool TryGetOverride(Type ownerType, Type dependencyType, string dependencyName, out object value)
            {
                // Overrides for other names return false so the container keeps looking;
                // string.Equals here is ordinal and case-sensitive.
                if (!string.Equals(_parameterName, dependencyName))
                {
                    value = null;
                    return false;
                }
                // Collects the distinct declared types of every public constructor parameter with
                // this name across ownerType. For example, constructors (int id) and (int id,
                // string name) give just int. Constructors (int id) and (long id) give int and
                // long and lead to the exception below.
                var specialConstructorParameterTypes = ownerType
                    .GetConstructors()
                    .SelectMany(o => o.GetParameters())
                    .Where(o => o.Name == _parameterName)
                    .Select(o => o.ParameterType)
                    .Distinct()
                    .ToArray();

                // With no constructor parameter of that name, no override is given, even though
                // the dependency name matched.
                if (specialConstructorParameterTypes.Length == 0)
                {
                    value = null;
                    return false;
                }
                if (specialConstructorParameterTypes.Length > 1)
                    throw new NotSupportedException($"\"{_parameterName}\" parameter has different types in {ownerType} type constructors.");

                var specialConstructorParameterType = specialConstructorParameterTypes[0];
                value = ConvertParameterToType(_parameterValue, specialConstructorParameterType);
                return true;
            }

            /// <summary>
            /// A null value gives null even for a value-type target, and Nullable&lt;T&gt; is
            /// unwrapped to T by recursion. Enums go through Enum.Parse, which accepts names or
            /// numeric text case-sensitively. Anything else goes through Convert.ChangeType, which
            /// throws when the text can't be converted. For example, "7" for an int? parameter
            /// unwraps to int and returns 7.
            /// </summary>
            private static object ConvertParameterToType(string parameterValue, Type parameterType)
            {
                if (parameterValue == null)
                    return null;
                var underlyingType = Nullable.GetUnderlyingType(parameterType);
                if (underlyingType != null)
                    return ConvertParameterToType(parameterValue, underlyingType);
                if (parameterType.IsEnum)
                    return Enum.Parse(parameterType, parameterValue);
                return Convert.ChangeType(parameterValue, parameterType);
            }
        }
    }
}
