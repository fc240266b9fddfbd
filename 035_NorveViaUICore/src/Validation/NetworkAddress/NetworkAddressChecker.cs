/*
 * Holds one validation rule as a delegate from an address string to an error value, passed through
 * a not-null guard at construction.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Validation.NetworkAddress
{
    public sealed class NetworkAddressChecker
    {
        public NetworkAddressChecker(Func<string, NetworkAddressValidationError> validate)
        {
            Validate = Guard.EnsureArgumentIsNotNull(validate, null, nameof(validate));
        }

        public Func<string, NetworkAddressValidationError> Validate { get; }
    }
}
