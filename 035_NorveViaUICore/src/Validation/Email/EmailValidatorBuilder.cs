/*
 * Assembles email validation as a list of checkers. The constructor adds one format check chosen
 * by validator type, and MustBeUnique appends a duplicate check. Both InternalValidate and the
 * implicit conversion hand that list to a GeneralValidator with Ok as the success value.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Utility;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Collections;

namespace NorveVia.UI.Core.Validation.Email
{
	public sealed class EmailValidatorBuilder : BaseValidatorBuilder<EmailValidationError>
	{
		private readonly EmailCheckerFactory _emailCheckerFactory = new();
		private readonly List<ValueChecker<EmailValidationError>> _checkers = new();

		public EmailValidatorBuilder(EmailValidatorType validatorType)
		{
			// Several types share a checker: Ucp, Internet and ManualCheck use Default's checker,
			// and RfcCompliant uses KesEmailNotification's. An unlisted enum value throws
			// UnexpectedValueException.
			Func<string, EmailValidationError> validateFunc = validatorType switch
			{
				EmailValidatorType.Default => (email => _emailCheckerFactory.EmailChecker(email)),
				EmailValidatorType.KesEmailNotification => (email => _emailCheckerFactory.KesEmailNotificationChecker(email)),
				EmailValidatorType.NotStricted => (email => _emailCheckerFactory.NotStrictedEmailChecker(email)),
				EmailValidatorType.Ucp or EmailValidatorType.Internet or EmailValidatorType.ManualCheck => (email => _emailCheckerFactory.EmailChecker(email)),
				EmailValidatorType.RfcCompliant => (email => _emailCheckerFactory.KesEmailNotificationChecker(email)),
				EmailValidatorType.Clr => (email => _emailCheckerFactory.ClrEmailChecker(email)),
				_ => throw new UnexpectedValueException(validatorType)
			};

			AddCheck(validateFunc);
		}

		/// <summary>
		/// Returns NotUnique when emails.ContainsIgnoreCase matches the input, and Ok otherwise.
		/// The lambda captures the array itself, so later changes to its elements affect
		/// validation.
		/// </summary>
		public EmailValidatorBuilder MustBeUnique(string[] emails) => AddCheck(email =>
			emails.ContainsIgnoreCase(email) ? EmailValidationError.NotUnique : EmailValidationError.Ok);

		public static implicit operator GeneralValidator<EmailValidationError>(EmailValidatorBuilder builder) =>
			new(builder._checkers, EmailValidationError.Ok);

		protected override EmailValidationError InternalValidate(string email, out bool isSuccessResult)
		{
			var generalValidator = new GeneralValidator<EmailValidationError>(_checkers, EmailValidationError.Ok);
			var result = generalValidator.Validate(email);
	
			// Only an exact Ok counts as success; every other error value reports failure.
			isSuccessResult = (result == EmailValidationError.Ok);
	
			return result;
		}

		protected override bool IsContainSecrets => true;

		private EmailValidatorBuilder AddCheck(Func<string, EmailValidationError> validateFunc)
		{
			_checkers.Add(new ValueChecker<EmailValidationError>(validateFunc));
			return this;
		}
	}
}
