/*
 * Converts a RestrictionGroup to a LocExtension in the ApplicationManager scope, using the same
 * KLApp keys that HipsGroupConverter recognizes.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using System.Diagnostics.CodeAnalysis;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	[ExcludeFromCodeCoverage]
	public sealed class RestrictionGroupConverter : ResourceConverterExtension
	{
		private static readonly ComponentTracer Trace = ComponentTracer.Get("Converters");

		public RestrictionGroupConverter()
		{
		}

		protected override object Convert([NotNull] object value)
		{
			// The value must be a non-null RestrictionGroup; other inputs are rejected before the
			// cast.
			Guard.ArgumentIsNotNull(value, "value");
			Guard.ArgumentIsInstanceOfType<RestrictionGroup>(value, "value");

			string key;

			var restrictionGroup = (RestrictionGroup)value;
			switch (restrictionGroup)
			{
				case RestrictionGroup.Trusted:
					key = "KLAppTrusted";
					break;
				case RestrictionGroup.RestrictedLow:
					key = "KLAppRestrictedLow";
					break;
				case RestrictionGroup.RestrictedHigh:
					key = "KLAppRestrictedHi";
					break;
				case RestrictionGroup.Untrusted:
					key = "KLAppUntrusted";
					break;
				// Any group not listed above, including values outside the enum, maps to
				// KLAppUnknown, so a key is always produced.
				default:
					key = "KLAppUnknown";
					break;
			}

			return new LocExtension(key, "ApplicationManager");
		}
	}
}
