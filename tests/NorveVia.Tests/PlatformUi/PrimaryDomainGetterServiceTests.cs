using System.Collections.Generic;
using NorveVia.Kis.UI.Services.Network;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Cf;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// Web filtering compares sites by their primary domain, which the native getter gives; a
    /// failed lookup keeps, throws or refuses by the caller's choice, and only found domains are
    /// kept.
    /// </summary>
    public class PrimaryDomainGetterServiceTests
    {
        [Theory]
        [InlineData("https://mail.example.com/in", "https://www.example.com/", true)]
        [InlineData("https://mail.example.com/in", "https://example.org/", false)]
        [InlineData("https://unknown.test/", "https://unknown.test/", false)]
        public void SitesAreTheSameOnlyWhenBothDomainsAreFoundAndEqual(string url1, string url2, bool expected)
        {
            Assert.Equal(expected, new PrimaryDomainGetterService(new Getter()).AreSameDomains(url1, url2));
        }

        [Fact]
        public void FailedLookupKeepsTheUrlThrowsOrIsAskedAgainWhileFoundDomainsAreKept()
        {
            var getter = new Getter();
            var service = new PrimaryDomainGetterService(getter);

            Assert.Equal("https://unknown.test/", service.GetPrimaryDomainOrDoNothingIfNotOk("https://unknown.test/"));
            Assert.Throws<UnexpectedValueException>(() => service.GetPrimaryDomainOrThrowIfNotOk("https://unknown.test/"));
            Assert.Equal("example.com", service.GetPrimaryDomainOrThrowIfNotOk("https://mail.example.com/in"));

            getter.Calls.Clear();
            service.TryGetPrimaryDomain("https://mail.example.com/in", out _);
            service.TryGetPrimaryDomain("https://mail.example.com/in", out var domain);
            service.TryGetPrimaryDomain("https://unknown.test/", out _);
            Assert.False(service.TryGetPrimaryDomain("https://unknown.test/", out _));

            Assert.Equal("example.com", domain);
            Assert.Equal(new[] { "https://mail.example.com/in", "https://unknown.test/", "https://unknown.test/" }, getter.Calls);
        }

        private sealed class Getter : IPrimaryDomainGetter
        {
            private static readonly Dictionary<string, string> Domains = new Dictionary<string, string>
            {
                ["https://mail.example.com/in"] = "example.com",
                ["https://www.example.com/"] = "example.com",
                ["https://example.org/"] = "example.org",
            };

            public List<string> Calls { get; } = new List<string>();

            public ResultCode GetPrimaryDomain(string url, out string primaryDomain)
            {
                Calls.Add(url);
                return Domains.TryGetValue(url, out primaryDomain) ? ResultCode.sOk : ResultCode.eNotFound;
            }

            public T QueryInterface<T>() => default;
        }
    }
}
