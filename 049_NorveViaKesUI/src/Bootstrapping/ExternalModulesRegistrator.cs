/*
 * Loads a plug-in assembly from a folder at run time. It finds an exported concrete class deriving
 * from BaseModule and builds that class through the Unity container, so its constructor
 * dependencies are injected. It then calls Register on the resulting instance. Each failure, from
 * an empty folder to a load or resolve exception, is traced and reported as false instead of being
 * thrown.
 */
namespace NorveVia.Kes.UI.Bootstrapping
{
    using System.Linq;
    using System.Reflection;
    using NorveVia.UI.Core;
    using NorveVia.UI.Core.LongNameIO;
    using NorveVia.UI.Framework;
    using NorveVia.UI.Framework.Extensions.Exceptions;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Регистратор внешних модулей.
    /// </summary>
    public class ExternalModulesRegistrator : IExternalModulesRegistrator
    {
        /// <summary>
        /// Static, so it is shared by all instances; all messages go to the Bootstrapping trace
        /// component.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Bootstrapping");

        /// <summary>
        /// Used to construct the found module type, so that type's constructor parameters must be
        /// resolvable from this container.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Создает экземпляр класса <see cref="ExternalModulesRegistrator"/>.
        /// </summary>
        /// <param name="container"> Контейнер. </param>
        public ExternalModulesRegistrator(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container, nameof(container));
            _container = container;
        }

        /// <inheritdoc/>
        public bool RegisterModule(string absoluteModuleFolder, string moduleName)
        {
            // Any exception below is caught and turned into false, so none propagates to the
            // caller. This covers a bad assembly image, a failing module constructor or a failing
            // Register.
            try
            {
                if (string.IsNullOrEmpty(absoluteModuleFolder))
                {
                    Tracer.TraceInformation("Module folder is empty. Skip module load attempts");
                    return false;
                }

                // moduleName is combined with the folder to form a file path; a missing file is an
                // ordinary skip, traced as information rather than as an error.
                var moduleFilePath = LongPath.Combine(absoluteModuleFolder, moduleName);
                if (!LongPathFile.Exists(moduleFilePath))
                {
                    Tracer.TraceInformation($"Cannot find module under path: {moduleFilePath}");
                    return false;
                }

                Tracer.TraceInformation($"Found module: {moduleFilePath}");

                var module = Assembly.LoadFile(moduleFilePath);
                var iModuleInterfaceType = typeof(BaseModule);
                // Only public types are searched. BaseModule itself and abstract subclasses are
                // excluded, and when several concrete subclasses exist the first in
                // GetExportedTypes order is used.
                var moduleType = module.GetExportedTypes().Where(t => iModuleInterfaceType.IsAssignableFrom(t)).Where(t => iModuleInterfaceType != t).Where(t => !t.IsAbstract).FirstOrDefault();
                if (moduleType == null)
                {
                    Tracer.TraceError($"Module does not contain {iModuleInterfaceType.Name} type");
                    return false;
                }

                Tracer.TraceInformation($"Load module: {moduleFilePath}");
                // The pattern match guards the cast, so Register is called only when the resolved
                // object really is a BaseModule.
                if (_container.Resolve(moduleType) is BaseModule moduleInstance)
                {
                    moduleInstance.Register();
                }
            }
            catch (System.Exception e)
            {
                e.TraceExceptionSuppressed("Cannot load module");
                return false;
            }

            return true;
        }
    }
}
