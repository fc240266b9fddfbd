/*
 * Maps a HIPS group resource id to a localizable string in the ApplicationManager scope, but only
 * for the fixed set of known group ids; every other id is passed back unchanged.
 */
using JetBrains.Annotations;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using System.Diagnostics.CodeAnalysis;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	[ExcludeFromCodeCoverage]
	public sealed class HipsGroupConverter : ResourceConverterExtension
	{
		private static readonly ComponentTracer Trace = ComponentTracer.Get("Converters");

		protected override object Convert([NotNull] object key)
		{
			// The key must be a non-null string; the guards reject anything else before the cast
			// below.
			Guard.ArgumentIsNotNull(key, "key");
			Guard.ArgumentIsInstanceOfType<string>(key, "key");

			var resourceId = (string) key;

			// Empty or whitespace ids are logged and returned as they are, without a lookup.
			if (string.IsNullOrWhiteSpace(resourceId))
			{
				Trace.TraceWarning("HipsGroupConverter: value is empty");
				return resourceId;
			}

			// For example, KLAppTrusted becomes a LocExtension, while an unlisted id such as
			// Custom is returned as the original key object.
			return resourceId switch
			{
				"KLAppRoot" or 
				"KLAppSecurity" or 
				"KLAppSBBrowser" or 
				"KLAppSBSimple" or 
				"KLAppTrusted" or 
				"KLAppRestrictedLow" or 
				"KLAppRestrictedHi" or 
				"KLAppUntrusted" or 
				"KLVulnerable" or 
				"KLExplicitlyChecked" or 
				"KLAppUnknown" or 
				"Undefined" => new LocExtension(resourceId, "ApplicationManager"),
				_ => key
			};
		}
	}
}
