using System;
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.Storage.KeyValue;
using Xunit;

namespace NorveVia.Tests.Framework
{
    /// <summary>
    /// ModuleLoader is process-wide, so all its tests live in this one class, which xunit runs
    /// sequentially.
    /// </summary>
    public sealed class ModuleLoaderTests : IDisposable
    {
        public interface IService
        {
        }

        public sealed class ServiceA : IService
        {
        }

        public sealed class ServiceB : IService
        {
        }

        private sealed class TestModule : Module
        {
            private readonly BaseRegistrationDescriptor[] _registrations;

            public TestModule(string assemblyName, params BaseRegistrationDescriptor[] registrations)
            {
                AssemblyName = assemblyName;
                _registrations = registrations;
            }

            public override string AssemblyName { get; }

            protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
            {
                foreach (var registration in _registrations)
                {
                    registrations.Add(registration);
                }
            }
        }

        private readonly UnityContainer _container = new UnityContainer();

        public ModuleLoaderTests()
        {
            ModuleLoader.Initialize(_container, new ModuleLoaderOptions
            {
                AssemblyPriorities = new[] { "^low$" },
                SubscribeToAssemblyLoad = false,
                ScanLoadedAssemblies = false
            });
        }

        public void Dispose() => ModuleLoader.Reset();

        private static TestModule ModuleOf<T>(string assemblyName) where T : IService =>
            new TestModule(assemblyName, new TypeRegistrationDescriptor(typeof(IService), typeof(T), LifetimeType.Singleton));

        [Fact]
        public void LoadAppliesTheModuleRegistrationsOnce()
        {
            ModuleLoader.Load(ModuleOf<ServiceA>("first"));
            Assert.IsType<ServiceA>(_container.Resolve<IService>());

            // A second module under the same assembly name is ignored.
            ModuleLoader.Load(ModuleOf<ServiceB>("first"));
            Assert.IsType<ServiceA>(_container.Resolve<IService>());
        }

        [Fact]
        public void HigherPriorityWinsWhicheverLoadsFirst()
        {
            ModuleLoader.Load(ModuleOf<ServiceA>("default"), ModuleLoadPriority.Default);
            ModuleLoader.Load(ModuleOf<ServiceB>("highest"), ModuleLoadPriority.Highest);
            Assert.IsType<ServiceB>(_container.Resolve<IService>());

            ModuleLoader.Load(ModuleOf<ServiceA>("another default"), ModuleLoadPriority.Default);
            Assert.IsType<ServiceB>(_container.Resolve<IService>());
        }

        [Fact]
        public void AssemblyNamePatternsGiveLowerPriorityThanUnmatchedNames()
        {
            ModuleLoader.Load(ModuleOf<ServiceB>("other"), ModuleLoadPriority.ByAssemblyName);
            ModuleLoader.Load(ModuleOf<ServiceA>("LOW"), ModuleLoadPriority.ByAssemblyName);
            Assert.IsType<ServiceB>(_container.Resolve<IService>());
        }

        [Fact]
        public void DefaultOptionsLetProductModulesOverrideTheFramework()
        {
            ModuleLoader.Initialize(_container, new ModuleLoaderOptions { SubscribeToAssemblyLoad = false, ScanLoadedAssemblies = false });

            ModuleLoader.Load(ModuleOf<ServiceA>("evvivo.ui.framework"), ModuleLoadPriority.ByAssemblyName);
            ModuleLoader.Load(ModuleOf<ServiceB>("evvivo.kes.ui.shell"), ModuleLoadPriority.ByAssemblyName);
            Assert.IsType<ServiceB>(_container.Resolve<IService>());
        }

        [Fact]
        public void ScanLoadsTheFrameworkModuleFromItsAssemblyAttribute()
        {
            // Other loaded assemblies carry WPF (System.Xaml) attributes that can't be read without
            // the WPF runtime, so only the framework is left to the automatic scan.
            ModuleLoader.Initialize(_container, new ModuleLoaderOptions
            {
                SubscribeToAssemblyLoad = false,
                ScanLoadedAssemblies = true,
                ExplicitlyLoadedAssemblies = new[] { @"^(?!evvivo\.ui\.framework$)" },
            });

            var storage = _container.Resolve<IKeyValueStorage>();
            Assert.IsType<InMemoryKeyValueStorage>(storage);
            Assert.Same(storage, _container.Resolve<IKeyValueStorage>());
        }

        [Fact]
        public void EqualPrioritiesConflictAndLeaveTheContainerAsItWas()
        {
            ModuleLoader.Load(ModuleOf<ServiceA>("one"));
            var conflict = Assert.Throws<InvalidOperationException>(() => ModuleLoader.Load(ModuleOf<ServiceB>("two")));
            Assert.Contains("'one'", conflict.Message);
            Assert.IsType<ServiceA>(_container.Resolve<IService>());
        }

        [Fact]
        public void RepeatedKeyWithinOneModuleConflicts()
        {
            var module = new TestModule("twice",
                new MapRegistrationDescriptor(typeof(IService), typeof(ServiceA)),
                new MapRegistrationDescriptor(typeof(IService), typeof(ServiceB)));

            var conflict = Assert.Throws<InvalidOperationException>(() => ModuleLoader.Load(module));
            Assert.Contains("more than once", conflict.Message);
            Assert.False(_container.IsTypeRegistered(typeof(IService)));
        }

        [Fact]
        public void MapsApplyAfterTypeRegistrationsOfTheSameModule()
        {
            var module = new TestModule("ordered",
                new MapRegistrationDescriptor(typeof(IService), typeof(ServiceA)),
                new TypeRegistrationDescriptor(typeof(ServiceA), typeof(ServiceA), LifetimeType.Singleton));

            ModuleLoader.Load(module);
            Assert.Same(_container.Resolve<ServiceA>(), _container.Resolve<IService>());
        }

        [Fact]
        public void LoadAfterResetFailsAndDuplicatePatternsAreRejected()
        {
            ModuleLoader.Reset();
            Assert.False(ModuleLoader.IsInitialized);
            Assert.Throws<GuardException>(() => ModuleLoader.Load(ModuleOf<ServiceA>("late")));

            Assert.Throws<ArgumentException>(() => ModuleLoader.Initialize(_container,
                new ModuleLoaderOptions { AssemblyPriorities = new[] { "a", "a" }, ScanLoadedAssemblies = false, SubscribeToAssemblyLoad = false }));
            Assert.Throws<InvalidOperationException>(() => ModuleLoader.Initialize(_container,
                new ModuleLoaderOptions { AssemblyPriorities = new[] { "(" }, ScanLoadedAssemblies = false, SubscribeToAssemblyLoad = false }));
        }
    }
}
