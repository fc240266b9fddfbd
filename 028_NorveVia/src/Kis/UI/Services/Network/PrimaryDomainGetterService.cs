/*
 * Reduces URLs to their primary domain through IPrimaryDomainGetter and offers three ways to
 * handle failure: fall back to the input, throw, or return false. Only the Try path, and the
 * domain comparison built on it, remember successful lookups, using a thread-safe dictionary keyed
 * by the exact URL string. Failures are not stored, so a failing URL is queried again on every
 * call.
 */
using System.Collections.Concurrent;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Cf;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Network
{
    public sealed class PrimaryDomainGetterService
    {
        private readonly IPrimaryDomainGetter _primaryDomainGetter;
        private readonly ConcurrentDictionary<string, string> _cache = new ConcurrentDictionary<string, string>();
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Services");

        public PrimaryDomainGetterService(IPrimaryDomainGetter primaryDomainGetter)
        {
            Guard.ArgumentIsNotNull(primaryDomainGetter);
            _primaryDomainGetter = primaryDomainGetter;
        }

        public string GetPrimaryDomainOrDoNothingIfNotOk(string url)
        {
            Guard.ArgumentIsNotNull(url);

            string domain;
            ResultCode result = _primaryDomainGetter.GetPrimaryDomain(url, out domain);
            if (result == ResultCode.sOk)
            {
                return domain;
            }

            // A non-ok code is traced and the original url is returned, so the return value alone
            // does not tell a fallback apart from a real domain.
            Tracer.TraceInformation($"IPrimaryDomainGetter.GetPrimaryDomain returned {result} for {url}, keep argument unchanged");
            return url;
        }

        public string GetPrimaryDomainOrThrowIfNotOk(string url)
        {
            Guard.ArgumentIsNotNull(url);

            string domain;
            ResultCode result = _primaryDomainGetter.GetPrimaryDomain(url, out domain);

            return result switch
            {
                ResultCode.sOk => domain,
                _ => throw new UnexpectedValueException(result, "Url:" + url),
            };
        }


        public bool TryGetPrimaryDomain(string url, out string domain)
        {
            Guard.ArgumentIsNotNull(url);
            if (_cache.TryGetValue(url, out domain))
            {
                return true;
            }

            if (_primaryDomainGetter.GetPrimaryDomain(url, out domain) == ResultCode.sOk)
            {
                // Only sOk results are cached. Entries are never removed here, so the dictionary
                // grows with each distinct URL that resolves.
                _cache[url] = domain;
                return true;
            }

            return false;
        }

        public bool AreSameDomains(string url1, string url2)
        {
            Guard.ArgumentIsNotNull(url1);
            Guard.ArgumentIsNotNull(url2);

            // The && short-circuits, so url2 is not looked up when url1 fails. string.Equals
            // compares ordinally and case-sensitively, so example.com and Example.com count as
            // different.
            if (TryGetPrimaryDomain(url1, out string domain1) && TryGetPrimaryDomain(url2, out string domain2))
            {
                return string.Equals(domain1, domain2);
            }

            return false;
        }
    }
}
