using System;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Platform.Ipm.Services;
using Xunit;

namespace NorveVia.Tests.Ipm
{
    /// <summary>
    /// The IPM commands' parameter resolver: parameters a command adds come first, whatever their
    /// case; the others go to the product's resolver; a failure gives an empty value.
    /// </summary>
    public class CustomIpmParamResolverTests
    {
        private sealed class ProductResolver : IIpmParamResolver
        {
            public object Resolve(string paramName) => paramName == "Broken" ? throw new InvalidOperationException() : "product:" + paramName;
        }

        [Theory]
        [InlineData("Scenario", "custom")]
        [InlineData("SCENARIO", "custom")]
        [InlineData("Locale", "product:Locale")]
        [InlineData("Broken", "")]
        [InlineData("Failing", "")]
        public void AddedParametersComeFirstAndFailuresGiveAnEmptyValue(string name, string expected)
        {
            var resolver = new CustomIpmParamResolver(new ProductResolver());
            resolver.AddCustomResolveForParameter("scenario", () => "custom");
            resolver.AddCustomResolveForParameter("Failing", () => throw new InvalidOperationException());

            Assert.Equal(expected, resolver.Resolve(name));
        }

        [Fact]
        public void ASecondParameterOfTheSameNameIsIgnored()
        {
            var resolver = new CustomIpmParamResolver(new ProductResolver());
            resolver.AddCustomResolveForParameter("Scenario", () => "first");
            resolver.AddCustomResolveForParameter("scenario", () => "second");

            Assert.Equal("first", resolver.Resolve("Scenario"));
        }
    }
}
