/*
 * Turns protection groups into read-only lists of component view models. Each named getter
 * forwards a fixed group to GetProtectionComponentViewModels. Only the Essential and
 * SecurityControl getters also pass the product edition; the others leave it null. That method
 * asks GetProtectionComponentsOfGroup for the component types and maps each type through the
 * injected factory. GetEditionComponentTypes separately maps an edition to a pair of component
 * types.
 */
using NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.Kart.UI.Services.ProductEdition;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace NorveVia.Kart.UI.Protection.Service
{
    public sealed partial class ProtectionComponentsLoader
    {
        /// <summary>
        /// Invoked once per component type on every request, so each getter call runs the factory
        /// again rather than reusing earlier results.
        /// </summary>
        private readonly Func<ProtectionComponentType, ProtectionComponentViewModel> _protectionComponentViewModelFactory;

        public ProtectionComponentsLoader(Func<ProtectionComponentType, ProtectionComponentViewModel> protectionComponentViewModelFactory)
        {
            _protectionComponentViewModelFactory = Guard.EnsureArgumentIsNotNull(protectionComponentViewModelFactory);
        }

        public IReadOnlyCollection<ProtectionComponentViewModel> GetAdvancedProtectionComponents()
        {
            return GetProtectionComponentViewModels(ProtectionGroup.Advanced);
        }

        /// <summary>
        /// The edition is forwarded so that the group's component set can depend on it. The
        /// Advanced, encryption and detection getters pass no edition.
        /// </summary>
        public IReadOnlyCollection<ProtectionComponentViewModel> GetEssentialProtectionComponents(ProductEdition kartEdition)
        {
            return GetProtectionComponentViewModels(ProtectionGroup.Essential, kartEdition);
        }

        public IReadOnlyCollection<ProtectionComponentViewModel> GetHomeEncryptionComponents()
        {
            return GetProtectionComponentViewModels(ProtectionGroup.Encryption_Home);
        }

        public IReadOnlyCollection<ProtectionComponentViewModel> GetBussinessEncryptionComponents()
        {
            return GetProtectionComponentViewModels(ProtectionGroup.Encryption_Bussiness);
        }

        public IReadOnlyCollection<ProtectionComponentViewModel> GetSecurityControlComponents(ProductEdition kartEdition)
        {
            return GetProtectionComponentViewModels(ProtectionGroup.SecurityControl, kartEdition);
        }

        public IReadOnlyCollection<ProtectionComponentViewModel> GetDetectionAndResponseComponents()
        {
            return GetProtectionComponentViewModels(ProtectionGroup.DetectionAndResponse);
        }

        /// <summary>
        /// ToImmutableList runs the Select immediately. The factory is therefore called before this
        /// method returns, and the caller receives a fixed snapshot rather than a lazy query.
        /// </summary>
        public IReadOnlyCollection<ProtectionComponentViewModel> GetProtectionComponentViewModels(ProtectionGroup group
            , ProductEdition? kartEdition = null)
        {
            return GetProtectionComponentsOfGroup(group, kartEdition)
                .Select(c => _protectionComponentViewModelFactory(c))
                .ToImmutableList();
        }

        /// <summary>
        /// Business maps to KneforWeb and CarefulProtection. Any other edition, and null, maps to
        /// FileAntiThreat and NetAntiThreat. Every call returns a new array, so changes made by one
        /// caller do not reach another.
        /// </summary>
        internal static ProtectionComponentType[] GetEditionComponentTypes(ProductEdition? kartEdition)
        {
            // Comparing a nullable value with Business is false for null, so a missing edition
            // takes the non-Business branch below.
            if (kartEdition == ProductEdition.Business)
            {
                return new[]
                {
                    ProtectionComponentType.KneforWeb, ProtectionComponentType.CarefulProtection
                };
            }

            return new[]
            {
                ProtectionComponentType.FileAntiThreat, ProtectionComponentType.NetAntiThreat
            };
        }
    }
}
