/*
 * Supplies lists of tile view-model types for three privacy-protection groups: general, ads
 * protection and data security. Each list is built on first read and cached in its field, so later
 * reads return the same instance. Safe mode, read once in the constructor, makes the data-security
 * group return an empty array that is never cached. The general group adds an anti-fingerprinting
 * tile only when the location provider places that tile under privacy at the moment of first read.
 */
using System;
using System.Collections.Generic;

namespace NorveVia.Kis.UI.PrivacyProtection.Service
{
    public sealed class PrivacyProtectionTilesMapper
    {
        /// <summary>
        /// These three fields stay null until their property is first read, so they cannot be
        /// readonly.
        /// </summary>
        private IReadOnlyList<Type> _generalTilesTypes;
        private Type[] _adsProtectionTilesTypes;
        private Type[] _dataSecurityTilesTypes;
        /// <summary>
        /// Read once, so a later change of safe mode is not seen by this instance.
        /// </summary>
        private readonly bool _isSafeMode;
        private readonly NorveVia.Kis.UI.AntiFingerprinting.Services.AntiFingerprintingTileLocationProvider _afpTileLocationProvider;

        public PrivacyProtectionTilesMapper(NorveVia.Kis.UI.Services.SafeModeProvider.ISafeModeProvider safeModeProvider, NorveVia.Kis.UI.AntiFingerprinting.Services.AntiFingerprintingTileLocationProvider afpTileLocationProvider)
        {
            // The guard returns its argument, so the safe-mode flag can be read from it inline.
            _isSafeMode = ( NorveVia.UI.Framework.Guards.Guard.EnsureArgumentIsNotNull<NorveVia.Kis.UI.Services.SafeModeProvider.ISafeModeProvider>(safeModeProvider)).IsSafeModeEnabled;
            _afpTileLocationProvider = NorveVia.UI.Framework.Guards.Guard.EnsureArgumentIsNotNull<NorveVia.Kis.UI.AntiFingerprinting.Services.AntiFingerprintingTileLocationProvider>(afpTileLocationProvider);
        }

        /// <summary>
        /// Example: the first read builds the list and stores it; later reads return that same
        /// list, so the anti-fingerprinting location is consulted only once.
        /// </summary>
        public IReadOnlyList<Type> GeneralTilesTypes => _generalTilesTypes ?? (_generalTilesTypes = GetGeneralTilesTypes());
        /// <summary>
        /// The cached array itself is returned, so a caller writing into it changes what later
        /// reads see.
        /// </summary>
        public Type[] AdsProtectionTilesTypes => _adsProtectionTilesTypes ?? (_adsProtectionTilesTypes = GetAdsProtectionTilesTypes());

        public Type[] DataSecurityTilesTypes
        {
            get
            {
                // Checked before the cache, so in safe mode the data-security array is never built
                // or stored.
                if (_isSafeMode)
                    return Array.Empty<Type>();

                return _dataSecurityTilesTypes ?? (_dataSecurityTilesTypes = GetDataSecurityTilesTypes());
            }
        }

        private IReadOnlyList<Type> GetGeneralTilesTypes()
        {
            // Ten tiles are always present, in this order.
            List<Type> tiles = new List<Type>
                {
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionVpnTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionWhoCallsTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionCompromisedAccountsTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionDoNotTrackTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionSafeMoneyTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionPasswordStatisticsTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionPasswordManagerTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionWebCamControlTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionStalkerProtectionTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionOtherSpywareProtectionTileViewModel)
                };

            // Only the Privacy location adds the eleventh tile; any other location leaves the list
            // at ten.
            if (_afpTileLocationProvider.GetLocation() == NorveVia.Kis.UI.AntiFingerprinting.Services.AntiFingerprintingTileLocation.Privacy)
            {
                tiles.Add(typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionAntiFingerprintingTileViewModel));
            }

            // The List is returned typed as IReadOnlyList, so callers see no Add through this
            // property.
            return tiles;
        }

        private Type[] GetAdsProtectionTilesTypes()
        {
            return new Type[]
                {
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionAntiBannerTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionAdwareRemovalTileViewModel)
                };
        }

        private Type[] GetDataSecurityTilesTypes()
        {
            return new Type[]
                {
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionEncryptionTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionFileShredderTileViewModel),
                    typeof(NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel.PrivacyProtectionPrivacyCleanerTileViewModel)
                };
        }
    }
}
