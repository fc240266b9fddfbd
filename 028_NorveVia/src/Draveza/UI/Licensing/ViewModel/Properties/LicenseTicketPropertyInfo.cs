/*
 * A license property with a string value that accepts only the ticket id and ticket sequence id
 * kinds; the constructor asserts this before passing the property to the base class.
 */
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Properties
{
    public sealed class LicenseTicketPropertyInfo :
        BaseLicensePropertyInfo
    {
        public LicenseTicketPropertyInfo(LicenseProperty property, string value) :
            base(Guard.EnsureAssertion(property, value => value.In(
                    LicenseProperty.LicenseTicketId,
                    LicenseProperty.LicenseTicketSequenceId)),
                value)
        {
        }
    }
}
