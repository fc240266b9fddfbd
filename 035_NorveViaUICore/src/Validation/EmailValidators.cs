/*
 * Exposes, through a replaceable delegate field, a check that an email is non-blank, absent from a
 * given collection and well formed, tested in that order.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Validation.Email;

namespace NorveVia.UI.Core.Validation
{
    public static class EmailValidators
    {
        private static EmailValidationError IsValidAndUniqueEmail(string email, IEnumerable<string> emailsCollection)
        {
            if (string.IsNullOrWhiteSpace(email))
                return EmailValidationError.Empty;

            // The duplicate test is exact string equality and runs before any format check.
            if (emailsCollection.Contains(email))
                return EmailValidationError.NotUnique;

            return email.IsValidEmail(null) ? EmailValidationError.Ok : EmailValidationError.InvalidFormat;
        }

        public static System.Func<string, IEnumerable<string>, EmailValidationError> IsValidAndUnique = IsValidAndUniqueEmail;
    }
}
