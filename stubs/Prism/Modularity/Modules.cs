// Stand-in for Prism's module catalog and loader: written from this project's callers; the real library is not served here.
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Ioc;

namespace Prism.Modularity
{
    /// <summary>
    /// A part of the application that registers its types and then starts.
    /// </summary>
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);

        void OnInitialized(IContainerProvider containerProvider);
    }

    /// <summary>
    /// When a module of the catalog is started.
    /// </summary>
    public enum InitializationMode
    {
        /// <summary>Started by the module manager's Run (the only mode the parts give).</summary>
        WhenAvailable
    }

    /// <summary>
    /// Describes one module: its name and its type's assembly-qualified name.
    /// </summary>
    public class ModuleInfo
    {
        public string ModuleName { get; set; }

        public string ModuleType { get; set; }

        public InitializationMode InitializationMode { get; set; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<ModuleInfo> Modules { get; }

        IModuleCatalog AddModule(ModuleInfo moduleInfo);
    }

    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> _modules = new List<ModuleInfo>();

        public IEnumerable<ModuleInfo> Modules => _modules;

        /// <summary>
        /// Module names are unique in a catalog.
        /// </summary>
        public IModuleCatalog AddModule(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
                throw new ArgumentNullException(nameof(moduleInfo));
            if (_modules.Any(m => m.ModuleName == moduleInfo.ModuleName))
                throw new InvalidOperationException($"A module named '{moduleInfo.ModuleName}' is already in the catalog.");

            _modules.Add(moduleInfo);
            return this;
        }
    }

    /// <summary>
    /// Creates one module and lets it register and start.
    /// </summary>
    public interface IModuleInitializer
    {
        void Initialize(ModuleInfo moduleInfo);
    }

    public class ModuleInitializer : IModuleInitializer
    {
        private readonly IContainerExtension _containerExtension;

        public ModuleInitializer(IContainerExtension containerExtension)
        {
            _containerExtension = containerExtension ?? throw new ArgumentNullException(nameof(containerExtension));
        }

        public void Initialize(ModuleInfo moduleInfo)
        {
            if (moduleInfo == null)
                throw new ArgumentNullException(nameof(moduleInfo));

            var moduleType = Type.GetType(moduleInfo.ModuleType, throwOnError: true);
            var module = (IModule)_containerExtension.Resolve(moduleType);
            module.RegisterTypes(_containerExtension);
            module.OnInitialized(_containerExtension);
        }
    }

    public interface IModuleManager
    {
        /// <summary>
        /// Starts every module of the catalog, in catalog order.
        /// </summary>
        void Run();
    }

    public class ModuleManager : IModuleManager
    {
        private readonly IModuleInitializer _moduleInitializer;
        private readonly IModuleCatalog _moduleCatalog;
        private readonly HashSet<string> _initialized = new HashSet<string>();

        public ModuleManager(IModuleInitializer moduleInitializer, IModuleCatalog moduleCatalog)
        {
            _moduleInitializer = moduleInitializer ?? throw new ArgumentNullException(nameof(moduleInitializer));
            _moduleCatalog = moduleCatalog ?? throw new ArgumentNullException(nameof(moduleCatalog));
        }

        public void Run()
        {
            foreach (var module in _moduleCatalog.Modules.ToList())
            {
                // A second Run starts only modules added since the first.
                if (_initialized.Add(module.ModuleName))
                {
                    _moduleInitializer.Initialize(module);
                }
            }
        }
    }
}
