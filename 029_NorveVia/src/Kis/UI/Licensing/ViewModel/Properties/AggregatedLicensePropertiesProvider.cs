/*
 * Merges several license property providers into one: GetLicenseProperties concatenates each inner
 * provider's properties in constructor argument order, and a Changed event from any inner provider
 * is raised again with the aggregator as sender. The subscriptions are made once in the
 * constructor, so every provider passed in is wired before the aggregator is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public sealed class AggregatedLicensePropertiesProvider : ILicensePropertiesProvider
    {
        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        public AggregatedLicensePropertiesProvider(params ILicensePropertiesProvider[] licensePropertiesProviders)
        {
            // A null array is rejected, but an empty one is accepted and gives an empty property
            // sequence and no Changed events.
            Guard.ArgumentIsNotNull(licensePropertiesProviders, nameof(licensePropertiesProviders));

            _licensePropertiesProviders = licensePropertiesProviders;
            foreach (var provider in _licensePropertiesProviders)
            {
                provider.Changed += OnLicensePropertiesChanged;
            }
        }

        public IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties()
        {
            // SelectMany is lazy, so each enumeration queries the inner providers again and
            // reflects their current state.
            return _licensePropertiesProviders.SelectMany(o => o.GetLicenseProperties());
        }

        private void OnLicensePropertiesChanged(object sender, EventArgs eventArgs)
        {
            // Changed is invoked without a null check, relying on its initial value from
            // EmptyDelegate.For.
            Changed(this, EventArgs.Empty);
        }

        private readonly ILicensePropertiesProvider[] _licensePropertiesProviders;
    }
}
