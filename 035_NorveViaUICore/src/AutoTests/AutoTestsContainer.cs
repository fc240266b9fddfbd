using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;

namespace NorveVia.UI.Core.AutoTests
{
    /// <summary>
    /// Класс-обертка над _контейнером.
    /// </summary>
    public sealed class AutoTestsContainer
    {
        private readonly IUnityContainer _container;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="container">Инстанция контейнера внутренних сервисов</param>
        public AutoTestsContainer(IUnityContainer container)
        {
            // The wrapper refuses a null container, so every Resolve call has one to use.
            Guard.ArgumentIsNotNull(container);

            _container = container;
        }

        /// <summary>
        /// Нижележащий контейнер
        /// </summary>
        public IUnityContainer UnderlyingContainer => _container;

        /// <summary>
        /// Разрешить тип
        /// </summary>
        /// <param name="type">Тип для разрешения</param>
        /// <returns>Объект указанного типа или null</returns>
        public object Resolve(Type type)
        {
            return _container.Resolve(type);
        }

        /// <summary>
        /// Разрешить тип с именем экземпляра
        /// </summary>
        /// <param name="type">Тип для разрешения</param>
        /// <param name="name">Имя экземпляра для разрешения</param>
        /// <returns>Объект указанного типа или null</returns>
        public object Resolve(Type type, string name)
        {
            // A null name resolves the default registration instead of a named one.
            return name == null
                ? _container.Resolve(type)
                : _container.Resolve(type, name);
        }

        /// <summary>
        /// Разрешить тип с именем экземпляра и параметрами внедрения
        /// </summary>
        /// <param name="type">Тип для разрешения</param>
        /// <param name="name">Имя экземпляра для разрешения</param>
        /// <param name="parametersOverrides">Параметры внедрения</param>
        /// <returns>Объект указанного типа или null</returns>
        public object Resolve(Type type, string name, IDictionary<string, object> parametersOverrides)
        {
            // Each dictionary entry becomes a parameter override matched by parameter name; an
            // empty dictionary adds no overrides.
            var overrides = new ParameterOverrides();
            // A null dictionary throws here before anything is resolved.
            foreach ( var parameterOverride in parametersOverrides )
            {
                overrides.Add(parameterOverride.Key, parameterOverride.Value);
            }

            return name == null
                ? _container.Resolve(type, overrides)
                : _container.Resolve(type, name, overrides);
        }
    }
}
