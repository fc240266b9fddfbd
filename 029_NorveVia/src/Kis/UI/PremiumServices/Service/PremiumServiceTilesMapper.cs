/*
 * Builds the ordered list of view-model types for the general premium services tile screen, adding
 * the anti-fingerprinting tile only when the location provider reports the Premium location.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.AntiFingerprinting.Services;
using NorveVia.Kis.UI.PremiumServices.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PremiumServices.Service
{
    /// <summary>
    /// Предоставляет информацию о типах моделей тайлов премиальных сервисов для экрана общих тайлов премиальных сервисов.
    /// </summary>
    public sealed class PremiumServiceTilesMapper
    {
        private readonly AntiFingerprintingTileLocationProvider _afpTileLocationProvider;

        /// <summary>
        /// Rejects a null provider through the guard before storing it, so the list builder can
        /// call it without checks.
        /// </summary>
        public PremiumServiceTilesMapper(AntiFingerprintingTileLocationProvider afpTileLocationProvider) =>
            _afpTileLocationProvider = Guard.EnsureArgumentIsNotNull(afpTileLocationProvider);

        public IReadOnlyList<Type> GetGeneralTilesTypes()
        {
            var result = new List<Type>
            {
                typeof(PremiumCompromisedBankCardTileViewModel),
                typeof(PremiumZalsalioViewModel),
                typeof(PremiumCheckPhoneNumberViewModel),
                typeof(PremiumRemoteControlDetectionViewModel)
            };

            // Any other location omits this tile, giving six types instead of seven; when
            // included, it sits after remote control detection and before identity shield.
            if (_afpTileLocationProvider.GetLocation() == AntiFingerprintingTileLocation.Premium)
                result.Add(typeof(PremiumAntiFingerprintingTileViewModel));

            result.Add(typeof(PremiumIdentityShieldTileViewModel));
            result.Add(typeof(PremiumSupportViewModel));

            return result;
        }
    }
}
