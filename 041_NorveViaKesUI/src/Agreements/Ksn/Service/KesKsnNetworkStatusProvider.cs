/*
 * Reports whether the KSN connection is private by asking the injected network info provider each
 * time the property is read, so no result is cached between reads.
 */
using NorveVia.Platform.NativeInterop.Eka.Common.Cmn;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksn;
using NorveVia.Kis.UI.Domain;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Agreements.Ksn.Service
{
    public class KesKsnNetworkStatusProvider : IKsnNetworkStatusProvider
    {
        public KesKsnNetworkStatusProvider(IKsnNetworkInfoProvider ksnNetworkInfoProvider)
        {
            Guard.ArgumentIsNotNull(ksnNetworkInfoProvider, null, "ksnNetworkInfoProvider");
            _ksnNetworkInfoProvider = ksnNetworkInfoProvider;
        }

        public bool IsPrivateKsn
        {
            get
            {
                // Starts as true, so the property reports private unless GetNetworkStatus
                // overwrites the value through its ref argument.
                var isPrivate = true;
                _ksnNetworkInfoProvider.GetNetworkStatus(ref isPrivate);
                return isPrivate;
            }
        }

        private readonly IKsnNetworkInfoProvider _ksnNetworkInfoProvider;
    }
}
