/*
 * Picks a localized text for a module's signature flags. Resource strings are loaded once per
 * converter instance when the field initializer runs, in a fixed priority order. Convert checks
 * one combined case first and otherwise returns the first list entry whose flag is present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	public sealed class ModuleSignatureFlagsToLocalizedStringConverter : ValueConverterMarkupExtension<ModuleSignatureFlagsToLocalizedStringConverter>
	{
		/// <summary>
		/// The order sets priority: when several flags are set, the earliest entry wins, so Failure
		/// plus Trusted yields the failure text.
		/// </summary>
		private readonly List<KeyValuePair<ModuleSignatureFlags, string>> _localizedStringList = new List<KeyValuePair<ModuleSignatureFlags, string>>
		{
			CreateKeyValuePair(ModuleSignatureFlags.Failure, GetResourceString("FailureSignature")),
			CreateKeyValuePair(ModuleSignatureFlags.Invalid, GetResourceString("InvalidSignature")),
			CreateKeyValuePair(ModuleSignatureFlags.Revoked, GetResourceString("RevokedSignature")),
			CreateKeyValuePair(ModuleSignatureFlags.Expired, GetResourceString("ExpiredSignature")),
			CreateKeyValuePair(ModuleSignatureFlags.Trusted, GetResourceString("TrustedSignature")),
			CreateKeyValuePair(ModuleSignatureFlags.Untrusted, GetResourceString("UntrustedSignature")),
			CreateKeyValuePair(ModuleSignatureFlags.Empty, GetResourceString("UnknownSignature"))
		};

		[CanBeNull]
		public override object Convert([CanBeNull] object value, Type targetType, [CanBeNull] object parameter, CultureInfo culture)
		{
			// Any value that is not a boxed ModuleSignatureFlags, including null, gives
			// UnsetValue.
			if (!(value is ModuleSignatureFlags)) return System.Windows.DependencyProperty.UnsetValue;

			var moduleSignatureFlags = (ModuleSignatureFlags)value;

			// HasFlag with the combined mask requires both Trusted and CheckedBySystem. If
			// ExplicitTrusted is absent, the module is shown as trusted but not approved; adding
			// ExplicitTrusted makes the value fall through to the list.
			if ((moduleSignatureFlags.HasFlag(ModuleSignatureFlags.Trusted | ModuleSignatureFlags.CheckedBySystem)) && !moduleSignatureFlags.HasFlag(ModuleSignatureFlags.ExplicitTrusted))
			{
				return GetResourceString("TrustedNotApproved");
			}

			// First throws InvalidOperationException if the value contains none of the listed
			// flags.
			return _localizedStringList.First(kv => moduleSignatureFlags.HasFlag(kv.Key)).Value;
		}

		private static KeyValuePair<ModuleSignatureFlags, string> CreateKeyValuePair(ModuleSignatureFlags moduleSignatureFlags, string localizedString)
		{
			return new KeyValuePair<ModuleSignatureFlags, string>(moduleSignatureFlags, localizedString);
		}
		
		private static string GetResourceString(string key)
		{
			return LocalizedResourcesProvider.GetResourceString(key, "ApplicationManager");
		}
	}
}
