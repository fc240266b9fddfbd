/*
 * Runs a collection of checkers, guarded against null or empty at construction, over one address
 * in enumeration order and returns the first non-Ok result, or Ok if all pass.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Validation.NetworkAddress
{
    public sealed class NetworkAddressValidator
    {
        private readonly ICollection<NetworkAddressChecker> _checkers;

        public NetworkAddressValidator(ICollection<NetworkAddressChecker> checks)
        {
            _checkers = Guard.EnsureArgumentCollectionIsNotNullOrEmpty(checks, null, nameof(checks));
        }

        public NetworkAddressValidationError Validate(string ipAddress)
        {
            var error = NetworkAddressValidationError.Ok;

            foreach (var checker in _checkers)
            {
                error = checker.Validate(ipAddress);
                // Breaking here stops later checkers from running, so only the first failing rule
                // is reported.
                if (error != NetworkAddressValidationError.Ok)
                    break;
            }

            return error;
        }
    }
}
