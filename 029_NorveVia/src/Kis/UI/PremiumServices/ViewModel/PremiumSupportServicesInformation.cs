/*
 * Turns native premium support contacts into PremiumSupportContact view models through the
 * IdentityInformationBase hooks. Only countries with at least one non-blank phone number are kept,
 * and the class records whether any country was dropped for lacking one.
 */
using System.Linq;
using NorveVia.Platform.UI.Ksn.Converters;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    public sealed class PremiumSupportServicesInformation : IdentityInformationBase
    {
        public PremiumSupportServicesInformation(GeoSharingCountryCodeConverter countryNameConverter)
        {
            _countryNameConverter =
                Guard.EnsureArgumentIsNotNull(countryNameConverter);
        }

        /// <summary>
        /// The prompt needs both conditions: at least one country was dropped, and more than one
        /// contact remains.
        /// </summary>
        public bool ShowOnlineChatPrompt => _countriesWithEmptyPhoneNumberDetected && Contacts.Count > 1;

        public override void Update(PremiumServicesContactsResult2 nativeContacts = null)
        {
            // The flag is reset first so that a result from an earlier update does not carry over
            // into this one.
            _countriesWithEmptyPhoneNumberDetected = false;
            base.Update(nativeContacts);
        }

        protected override PremiumSupportContact CreateViewModel(PremiumServicesContact2 contact)
        {
            // Non-empty numbers sort ahead of empty ones, then by value, and at most three are
            // kept. For example, "", "B", "A", "C", "D" becomes A, B, C.
            return new PremiumSupportContact(
                _countryNameConverter.Convert(contact.SupportCountryCode),
                contact.DaldarioSupportPhoneNumbers.OrderBy(string.IsNullOrEmpty).ThenBy(n => n).Take(3).ToList());
        }

        protected override bool IsContactRelevant(PremiumServicesContact2 contact)
        {
            if (contact.DaldarioSupportPhoneNumbers.Any(n => n.IsNotNullOrWhiteSpace()))
                return true;

            // Reached only when no number is non-blank, so the list is either empty or all blank.
            // Every contact rejected here therefore sets the flag.
            if (!contact.DaldarioSupportPhoneNumbers.Any() ||
                contact.DaldarioSupportPhoneNumbers.Any(string.IsNullOrWhiteSpace))
                _countriesWithEmptyPhoneNumberDetected = true;
            
            return false;
        }


        bool _countriesWithEmptyPhoneNumberDetected;
        private readonly GeoSharingCountryCodeConverter _countryNameConverter;
    }
}
