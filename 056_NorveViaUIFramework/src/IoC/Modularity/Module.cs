using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Framework.IoC.Modularity
{
    /// <summary>
    /// Класс для регистрации компонент библиотеки в контейнере.
    /// Аналог Autofac.Core.Module
    /// </summary>
    public abstract class Module
    {
        /// <summary>
        /// Получить имя сборки для регистрации компонентов библиотеки в контейнере.
        /// </summary>
        public abstract string AssemblyName { get; }

        /// <summary>
        /// Добавить в список все компоненты библиотеки для регистрации их в контейнере.
        /// </summary>
        /// <param name="registrations">Список для заполнения.</param>
        protected abstract void FillRegistrations(IList<BaseRegistrationDescriptor> registrations);

        /// <summary>
        /// Collects the module's registrations and rejects null entries. The result is ordered by
        /// ApplyOrder, with type registrations (0) before maps (1) before views (2).
        /// </summary>
        internal BaseRegistrationDescriptor[] GetRegistrations()
        {
            var result = new List<BaseRegistrationDescriptor>();
            FillRegistrations(result);

            foreach (var registration in result)
            {
                Guards.Guard.EnsureIsNotNull(registration);
            }

            // OrderBy is stable, so registrations with equal ApplyOrder keep the order in which
            // FillRegistrations added them.
            return result.OrderBy(registration => registration.ApplyOrder).ToArray();
        }
    }
}
