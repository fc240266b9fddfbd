/*
 * Wraps another provider and drops the license properties that the rebranding parameters ask to
 * hide. Six flags are read once in the constructor and turned into a set of hidden LicenseProperty
 * values, and each GetLicenseProperties call filters the inner provider's current output against
 * that set. Changed events from the inner provider are raised again with the filter as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.UI.Framework.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public sealed class RebrandingLicensePropertiesFilter : ILicensePropertiesProvider
    {
        public event EventHandler Changed = EmptyDelegate.For<EventHandler>();

        public RebrandingLicensePropertiesFilter(IRebrandingParameters rebrandingParameters, ILicensePropertiesProvider licensePropertiesProvider)
        {
            _licensePropertiesProvider = licensePropertiesProvider;

            // The hidden set is built only here, so later changes to the rebranding parameters are
            // not seen by this instance.
            if (rebrandingParameters.ShouldHideLicenseNumber)
                _hiddenLicenseProperties.Add(LicenseProperty.LicenseNumber);

            if (rebrandingParameters.ShouldHideLicenseStatus)
                _hiddenLicenseProperties.Add(LicenseProperty.LicenseStatus);

            if (rebrandingParameters.ShouldHideLicenseType)
                _hiddenLicenseProperties.Add(LicenseProperty.KeyType);

            if (rebrandingParameters.ShouldHideLicenseActivationDate)
                _hiddenLicenseProperties.Add(LicenseProperty.ActivationDate);

            if (rebrandingParameters.ShouldHideLicenseRemainingDays)
                _hiddenLicenseProperties.Add(LicenseProperty.ValidRemainingDays);

            if (rebrandingParameters.ShouldHideLicenseExpirationDate)
                _hiddenLicenseProperties.Add(LicenseProperty.ExpirationDate);

            // The subscription is made after the hidden set is complete, so any Changed event
            // reaches a fully configured filter.
            licensePropertiesProvider.Changed += OnLicensePropertiesChanged;

            // The trace message starts with the count, e.g. two true flags give "2 properties
            // hidden by rebranding:", and the set itself is passed along.
            LicensingTracer.TraceHiddenPropertiesByRebranding($"{_hiddenLicenseProperties.Count} properties hidden by rebranding:", _hiddenLicenseProperties);
        }

        public IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties()
        {
            // The filter is lazy and keeps the inner order, e.g. hiding LicenseNumber and
            // ExpirationDate drops just those two entries from the basic provider's sequence.
            return _licensePropertiesProvider.GetLicenseProperties().Where(p => !_hiddenLicenseProperties.Contains(p.Property));
        }

        private void OnLicensePropertiesChanged(object sender, EventArgs eventArgs)
        {
            Changed(this, EventArgs.Empty);
        }
        
        private readonly ILicensePropertiesProvider _licensePropertiesProvider;
        /// <summary>
        /// A HashSet gives constant-time Contains checks during filtering.
        /// </summary>
        private readonly HashSet<LicenseProperty> _hiddenLicenseProperties = new HashSet<LicenseProperty>();
    }
}
