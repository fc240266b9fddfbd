/*
 * Holds one country's premium support contact and its phone numbers. It adds value equality over
 * the phone list and helpers that ignore blank numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel
{
    public sealed class PremiumSupportContact : IdentityContact
    {
        public PremiumSupportContact(string countryName, IReadOnlyCollection<string> phoneNumbers) :
            base(countryName)
        {
            PhoneNumbers = phoneNumbers;
        }

        public IReadOnlyCollection<string> PhoneNumbers { get; }
        /// <summary>
        /// Returns the first entry, even if it is blank, and null when the list is empty.
        /// </summary>
        public string PhoneNumber => PhoneNumbers.FirstOrDefault();

        public override bool Equals(object obj)
        {
            return obj is PremiumSupportContact contact &&
                   base.Equals(obj) &&
                   PhoneNumbers.SequenceEqual(contact.PhoneNumbers);
        }

        /// <summary>
        /// Hashing only the count keeps this consistent with Equals, which compares the whole
        /// sequence: contacts that are equal always have the same count.
        /// </summary>
        public override int GetHashCode() =>
            HashCode.Combine(base.GetHashCode(), PhoneNumbers.Count);

        public override bool HasPhoneNumber => PhoneNumbers.Any(n => n.IsNotNullOrWhiteSpace());
        public bool HasSinglePhoneNumber => PhoneNumbers.Count(n => n.IsNotNullOrWhiteSpace()) == 1;
    }
}
