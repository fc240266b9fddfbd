using System;
using System.Collections.Generic;
using Microsoft.Win32;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.StandaloneUI;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Storage;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The standalone console's registry marks: a console only when the flag reads as the number
    /// 1; the edition by its exact code, KES when unset, any other code refused; and only the KES
    /// edition counts as KES.
    /// </summary>
    public class StandaloneConsoleTests
    {
        [Theory]
        [InlineData("1", true)]
        [InlineData("2", false)]
        [InlineData(1, false)]
        public void OnlyTheTextOneMarksAConsole(object flag, bool expected)
        {
            Assert.Equal(expected, new StandaloneConsole(new Registry { ["IsStandaloneConsole"] = flag }).IsStandaloneConsole);
        }

        [Theory]
        [InlineData("KICS", ProductEdition.Kics)]
        [InlineData(null, ProductEdition.Kes)]
        public void EditionIsReadByItsCodeAndIsKesWhenUnset(string code, ProductEdition expected)
        {
            Assert.Equal(expected, new StandaloneConsole(new Registry { ["ProductEdition"] = code }).ProductEdition);
        }

        [Fact]
        public void AnUnknownEditionCodeOrValueIsRefused()
        {
            Assert.Throws<UnexpectedValueException>(() => new StandaloneConsole(new Registry { ["ProductEdition"] = "kes" }));
            Assert.Throws<UnexpectedValueException>(() => ((ProductEdition)7).IsKes());
        }

        [Theory]
        [InlineData(ProductEdition.Kes, true)]
        [InlineData(ProductEdition.Kess, false)]
        public void OnlyTheKesEditionIsKes(ProductEdition edition, bool expected)
        {
            Assert.Equal(expected, edition.IsKes());
        }

        private sealed class Registry : Dictionary<string, object>, IRegistry
        {
            public object GetValue(string keyName, string valueName, object defaultValue = null) =>
                TryGetValue(valueName, out var value) ? value : defaultValue;

            public void SetValue(string keyName, string valueName, object value) => throw new NotSupportedException();

            public void DeleteValue(string keyName, string valueName) => throw new NotSupportedException();

            public void CreateKey(RegistryHive hive, string subKey, RegistryView view) => throw new NotSupportedException();
        }
    }
}
