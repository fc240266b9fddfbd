using System;
using System.Reflection;
using NorveVia.UI.Framework.IoC.Modularity;
using Xunit;

namespace NorveVia.Tests.Visuals
{
    public class BrowserModuleTests
    {
        [Theory]
        [InlineData(typeof(evvivo.ui.core.browser.win10.IoC.Module))]
        [InlineData(typeof(evvivo.ui.core.browser.win7.IoC.Module))]
        public void EachAssemblyNamesItsOwnModuleUnderItsOwnName(Type moduleType)
        {
            // ModuleLoader finds a module through the assembly attribute and keys its
            // registrations by Module.AssemblyName, so both must match the assembly.
            var assembly = moduleType.Assembly;
            var attribute = assembly.GetCustomAttribute<ModuleTypeAttribute>();

            Assert.NotNull(attribute);
            Assert.Equal(moduleType, attribute.ModuleType);
            var module = (NorveVia.UI.Framework.IoC.Modularity.Module)Activator.CreateInstance(attribute.ModuleType);
            Assert.Equal(assembly.GetName().Name, module.AssemblyName);
        }
    }
}
