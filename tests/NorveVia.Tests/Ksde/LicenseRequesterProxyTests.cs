extern alias ksde;

using System.Collections.Generic;
using ksde::NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.UI.Framework.Eka.Optional;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// Ksde's forced licence request: the caller hears back exactly once, and a request the core cannot
    /// start, or one that brings no licence, reads as no licence.
    /// </summary>
    public class LicenseRequesterProxyTests
    {
        private sealed class Requester : ILicenseRequester
        {
            public bool Starts { get; set; }

            public ILicenseRequestCallback Callback { get; private set; }

            public bool PerformRequest(ILicenseRequestCallback callback)
            {
                Callback = callback;
                return Starts;
            }

            public T QueryInterface<T>() => default;

            public void Dispose()
            {
            }
        }

        [Fact]
        public void ARequestThatCannotStartReadsAsNoLicence()
        {
            var answers = new List<Option<LicenseInfo>>();

            new LicenseRequesterProxy(new Requester { Starts = false }).ForseRequestLicenseInfo(answers.Add);

            Assert.False(Assert.Single(answers).HasValue);
        }

        [Fact]
        public void AStartedRequestAnswersOnlyThroughItsCallbackAndNoLicenceReadsAsNone()
        {
            var answers = new List<Option<LicenseInfo>>();
            var requester = new Requester { Starts = true };

            new LicenseRequesterProxy(requester).ForseRequestLicenseInfo(answers.Add);
            Assert.Empty(answers);

            Assert.True(requester.Callback.OnComplete(null));
            Assert.False(Assert.Single(answers).HasValue);
        }
    }
}
