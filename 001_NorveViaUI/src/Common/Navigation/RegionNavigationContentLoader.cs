using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CommonServiceLocator;
using NorveVia.UI.Framework.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using Prism.Regions;

namespace NorveVia.UI.Common.Navigation
{
    /// <summary>
    ///     <see cref="RegionNavigationContentLoader" />, который принимает во внимание параметры навигации при разрешении вью
    ///     из региона.
    /// </summary>
    public sealed class RegionNavigationContentLoader : IRegionNavigationContentLoader
    {
        private readonly IUnityContainer _container;

        /// <summary>
        ///     Инициализирует новый экземпляр <see cref="RegionNavigationContentLoader" />.
        /// </summary>
        /// <param name="container">Контейнер, по iocу которого ищутся вью для навигации по регионам. Объект не может быть null.</param>
        public RegionNavigationContentLoader(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, null, nameof(container));

            _container = container;
        }

        /// <inheritdoc />
        public object LoadContent(IRegion region, NavigationContext navigationContext)
        {
            Guard.ArgumentIsNotNull(region, null, nameof(region));
            Guard.ArgumentIsNotNull(navigationContext, null, nameof(navigationContext));

            // A fresh locator and inner loader are built per call so the resolved view sees this
            // navigation's parameters; nothing is cached between navigations.
            var serviceLocator = new NavigationContextBasedServiceLocator(_container, navigationContext);
            var regionNavigationContentLoader = new InnerRegionNavigationContentLoader(serviceLocator);
            var view = regionNavigationContentLoader.LoadContent(region, navigationContext);

            return view;
        }

        // В прочем сервис локаторе для Prism регионов после первого разрешения вью уже забывается имя из навигационной
        // цепочки, что не позволяет разрешить другую вьюху по навигационной цепочке.
        private sealed class InnerRegionNavigationContentLoader : global::Prism.Regions.RegionNavigationContentLoader
        {
            public InnerRegionNavigationContentLoader(IServiceLocator serviceLocator) : base(serviceLocator)
            {
            }

            /// <summary>
            /// Matches region views by short or full type name after escaping, compared ordinally,
            /// so a contract given either way finds an existing view instead of creating a new one.
            /// </summary>
            protected override IEnumerable<object> GetCandidatesFromRegion(
                IRegion region,
                string candidateNavigationContract)
            {
                if (region == null)
                {
                    throw new ArgumentNullException(nameof(region));
                }

                var candidates = region.Views.Where(view =>
                {
                    // The wrapper interface, when present, stands in for the view type, so its
                    // name is what the contract must match.
                    var type = view.GetWrapperInterfaceOrViewType();
                    return string.Equals(ClassNameEscapeHelper.GetEscapedName(type.Name), candidateNavigationContract,
                               StringComparison.Ordinal) ||
                           string.Equals(ClassNameEscapeHelper.GetEscapedName(type.FullName), candidateNavigationContract,
                               StringComparison.Ordinal);
                });

                return candidates;
            }
        }

        /// <summary>
        /// Only the keyed generic GetInstance is implemented; every other member throws, so this
        /// locator works only with callers that resolve views by key.
        /// </summary>
        private sealed class
            NavigationContextBasedServiceLocator : IServiceLocator // decorator для контейнера, физически не хранит состояния
        {
            private readonly IUnityContainer _container;
            private readonly NavigationContext _navigationContext;

            /// <summary>
            ///     Инициализирует новый экземпляр <see cref="NavigationContextBasedServiceLocator" />.
            /// </summary>
            /// <param name="container">Контейнер, по iocу которого ищутся вью для навигации по регионам. Объект не может быть null.</param>
            /// <param name="navigationContext">Контекст навигации.</param>
            public NavigationContextBasedServiceLocator(IUnityContainer container, NavigationContext navigationContext)
            {
                Guard.ArgumentIsNotNull(container, null, nameof(container));
                Guard.ArgumentIsNotNull(navigationContext, null, nameof(navigationContext));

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
                // Every navigation parameter becomes a constructor override, with its value
                // flattened to a string and converted back to the target parameter type on use. A
                // null parameter value is passed on as null.
                var overrides = _navigationContext.Parameters
                    .Select(parameter =>
                        new PrimitiveParameterOverride(parameter.Key, parameter.Value?.ToString()))
                    .ToArray<ResolverOverride>();

                return (TService)_container.Resolve(typeof(TService), key, overrides);
            }
        }

        /// <summary>
        /// Supplies one named constructor argument from a string, converting it to whatever type
        /// the owner's constructors declare for that name.
        /// </summary>
        private sealed class PrimitiveParameterOverride : ResolverOverride
        {
            private readonly string _parameterName;
            private readonly string _parameterValue;

            /// <summary>
            ///     Инициализирует новый экземпляр <see cref="PrimitiveParameterOverride" />.
            /// </summary>
            /// <param name="parameterName">Имя параметра. Не может быть null или состоять только из белых символов.</param>
            public PrimitiveParameterOverride(string parameterName, string parameterValue)
            {
                Guard.ArgumentIsNotNullOrWhiteSpace(parameterName,
                    $"{nameof(parameterName)} must not be null or white space", nameof(parameterName));

                _parameterName = parameterName;
                _parameterValue = parameterValue;
            }

            public override bool TryGetOverride(Type ownerType, Type dependencyType, string dependencyName,
                out object value)
            {
                // Names compare ordinally and case-sensitively, so a parameter "Id" does not feed
                // a constructor argument "id".
                if (_parameterName != dependencyName)
                {
                    value = null;
                    return false;
                }

                // гипотетически конструктор может иметь несколько параметров с одинаковыми именами
                var parameterTypes = ownerType.GetConstructors()
                    .SelectMany(o => o.GetParameters())
                    .Where(o => o.Name == _parameterName)
                    .Select(o => o.ParameterType)
                    .Distinct()
                    .ToArray();

                // No constructor takes this name, so the container falls back to its normal
                // resolution for the dependency.
                if (parameterTypes.Length == 0) // гипотетически конструктор может не иметь параметра
                {
                    value = null;
                    return false;
                }

                if (parameterTypes.Length > 1)
                {
                    throw new NotSupportedException(
                        $"\"{_parameterName}\" parameter has different types in {ownerType} type constructors.");
                }

                var parameterType = parameterTypes[0];
                var parameterAsPrimitive = ConvertParameterToType(_parameterValue, parameterType);

                value = parameterAsPrimitive;
                return true;
            }


            /// <summary>
            /// Enums parse by member name or numeric string, e.g. "Balloon" or "4"; other types go
            /// through Convert.ChangeType with the current culture, so "1.5" may fail for a double
            /// where the decimal separator differs. A failed conversion throws and aborts the view
            /// resolution.
            /// </summary>
            private static object ConvertParameterToType(string parameterValue, Type parameterType)
            {
                var underlyingType = Nullable.GetUnderlyingType(parameterType);
                if (underlyingType != null)
                {
                    return parameterValue == null ? null : ConvertParameterToType(parameterValue, underlyingType);
                }
                if (parameterType.IsEnum)
                {
                    return Enum.Parse(parameterType, parameterValue);
                }

                return Convert.ChangeType(parameterValue, parameterType);
            }
        }
    }
}
