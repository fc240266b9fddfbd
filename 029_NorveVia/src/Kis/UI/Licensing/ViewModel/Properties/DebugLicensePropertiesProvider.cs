/*
 * Yields diagnostic license details, but only when ProductEnvironment.ShowLicenseDebugInfo was
 * true at construction. For an activated primary license it adds ticket ids, installation date,
 * invalid reason, subscription status and tolerance, and the validity period taken from either the
 * ticket or the subscription. Every enabled enumeration ends with protection level, updater level
 * and the product states joined into one string. Changed follows the facade's
 * PrimaryLicenseChanged event whether or not output is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public sealed class DebugLicensePropertiesProvider : ILicensePropertiesProvider
    {
        public DebugLicensePropertiesProvider(ProductEnvironment productEnvironment, LicensingFacade licensingFacade)
        {
            Guard.ArgumentIsNotNull(productEnvironment, "productEnvironment");
            Guard.ArgumentIsNotNull(licensingFacade, "licensingFacade");

            _licensingFacade = licensingFacade;
            // The flag is captured once; later changes to the environment do not affect this
            // instance.
            _allowToProvideLicenseDebugInfo = productEnvironment.ShowLicenseDebugInfo;

            // The subscription is made even when debug output is disabled, so Changed still fires
            // in that case.
            _licensingFacade.PrimaryLicenseChanged += LicensingFacadeOnPrimaryLicenseChanged;
        }

        public IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties()
        {
            // When disabled the sequence is empty, including the last three entries.
            if (!_allowToProvideLicenseDebugInfo)
                yield break;

            // For an unactivated license only the protection level, updater level and product
            // state entries are produced.
            if (_licensingFacade.PrimaryLicense.Activation.IsActivated)
            {
                if (_licensingFacade.PrimaryLicense.Ticket.IsTicketBasedLicense)
                {
                    yield return new LicenseTicketPropertyInfo(LicenseProperty.LicenseTicketSequenceId, _licensingFacade.PrimaryLicense.Ticket.TicketSequenceId);
                    yield return new LicenseTicketPropertyInfo(LicenseProperty.LicenseTicketId, _licensingFacade.PrimaryLicense.Ticket.TicketId);   
                }

                yield return new DateTimeLicensePropertyInfo(LicenseProperty.InstallationDate, _licensingFacade.PrimaryLicense.Activation.InstallationDate);
                // Enum ToString writes the reason's member name into the entry.
                yield return new StringLicensePropertyInfo(LicenseProperty.InvalidReason, _licensingFacade.PrimaryLicense.Activation.InvalidReason.ToString());

                if (_licensingFacade.PrimaryLicense.Subscription.IsSubscriptionLicense)
                {
                    yield return new StringLicensePropertyInfo(LicenseProperty.SubscriptionStatus, _licensingFacade.PrimaryLicense.Subscription.Status.ToString());
                    yield return new IntLicensePropertyInfo(LicenseProperty.SubscriptionToleranceDays, (int)_licensingFacade.PrimaryLicense.Subscription.ToleranceDays);
                }

                // The ticket is checked first, so a license that is both ticket based and a
                // subscription gets subscription status and tolerance from the block above but its
                // period dates from the ticket.
                if (_licensingFacade.PrimaryLicense.Ticket.IsTicketBasedLicense)
                {
                    yield return new StringLicensePropertyInfo(LicenseProperty.TicketPeriodType, string.Empty);
                    yield return new DateTimeLicensePropertyInfo(LicenseProperty.TicketPeriodValidFrom, _licensingFacade.PrimaryLicense.Ticket.ValidFromDate);
                    yield return new DateTimeLicensePropertyInfo(LicenseProperty.SubscriptionPeriodValidTo, _licensingFacade.PrimaryLicense.Ticket.ValidToDate);
                }
                else if (_licensingFacade.PrimaryLicense.Subscription.IsSubscriptionLicense)
                {
                    yield return new StringLicensePropertyInfo(LicenseProperty.SubscriptionPeriodType, string.Empty);
                    yield return new DateTimeLicensePropertyInfo(LicenseProperty.SubscriptionPeriodValidFrom, _licensingFacade.PrimaryLicense.Subscription.ValidFromDate);
                    yield return new DateTimeLicensePropertyInfo(LicenseProperty.SubscriptionPeriodValidTo, _licensingFacade.PrimaryLicense.Subscription.ValidToDate);
                }
            }

            yield return new StringLicensePropertyInfo(LicenseProperty.ProtectionLevel, _licensingFacade.PrimaryLicense.ProtectionLevel.ToString());
            yield return new StringLicensePropertyInfo(LicenseProperty.UpdaterLevel, _licensingFacade.PrimaryLicense.UpdaterLevel.ToString());
            // The product state array is joined through the local ToString overload below, not
            // object.ToString.
            yield return new StringLicensePropertyInfo(LicenseProperty.ActualEffectiveState, ToString(_licensingFacade.PrimaryLicense.ProductStates));
        }

        private void LicensingFacadeOnPrimaryLicenseChanged(object sender, EventArgs eventArgs)
        {
            // Unlike the other providers this event starts as null, so the null-conditional call
            // is needed when nobody has subscribed.
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler Changed;

        /// <summary>
        /// Each state becomes its tag and the tags are joined with ", ", e.g. LicenseIsTrial and
        /// GracePeriod give "#ProdStateKeyTrial, #ProdStateKeyGracePeriod"; an empty array gives an
        /// empty string.
        /// </summary>
        private string ToString(ProductState[] productStates) => string.Join(", ", productStates.Select(ProductStateToStringConverter.ToString));

        private readonly LicensingFacade _licensingFacade;
        private readonly bool _allowToProvideLicenseDebugInfo;
    }
}
