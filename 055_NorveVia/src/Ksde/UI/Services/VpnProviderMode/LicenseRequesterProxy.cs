/*
 * Wraps a native license requester so that callers receive the license info as an Option through a
 * single action. A force request builds a callback object that logs the result and passes it to
 * the caller's action wrapped in an Option. If the requester reports that it could not start the
 * request, the caller's action is invoked at once with None.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.VpnProviderMode
{
    public sealed class LicenseRequesterProxy
    {
        public LicenseRequesterProxy(ILicenseRequester licenseRequester)
        {
            _licenseRequester = Guard.EnsureArgumentIsNotNull(licenseRequester, nameof(licenseRequester));
        }

        public void ForseRequestLicenseInfo(Action<Option<LicenseInfo>> onRequestCompleted)
        {
            Tracer.TraceInformation("Force request license info");

            var callback = new LicenseRequesterCallback(result =>
            {
                Tracer.TraceInformation($"Received license info by force request: {result.Dump()}");
                onRequestCompleted(Option.FromReference(result));
            });

            // When PerformRequest returns false, the caller gets None synchronously; when it
            // returns true, the result arrives later through the callback's OnComplete.
            if (!_licenseRequester.PerformRequest(callback))
            {
                Tracer.TraceWarning("Could not perform force license info request");
                onRequestCompleted(Option<LicenseInfo>.None);
            }
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get(Log.TraceComponents.VpnProvider);

        private readonly ILicenseRequester _licenseRequester;

        private sealed class LicenseRequesterCallback
            : ILicenseRequestCallback, IUnknownInterface
        {
            public LicenseRequesterCallback(Action<LicenseInfo> onCompleted)
            {
                _onCompleted = Guard.EnsureArgumentIsNotNull(onCompleted, nameof(onCompleted));
            }

            /// <summary>
            /// Runs the supplied action and then returns true unconditionally, whatever the action
            /// did with the result.
            /// </summary>
            bool ILicenseRequestCallback.OnComplete(LicenseInfo result)
            {
                _onCompleted(result);
                return true;
            }

            /// <summary>
            /// Throws for every requested type, so this callback exposes no other interface through
            /// lookup.
            /// </summary>
            T IUnknownInterface.QueryInterface<T>()
            {
                throw new NotImplementedException();
            }

            private readonly Action<LicenseInfo> _onCompleted;
        }
    }
}
