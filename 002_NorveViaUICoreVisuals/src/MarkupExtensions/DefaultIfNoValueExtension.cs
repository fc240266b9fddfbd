/*
 * Markup extensions that show a localized default text when the source value counts as empty.
 * GetResource returns the value as text when the subclass's HasValue accepts it. Otherwise it
 * returns a LocExtension built from DefaultKey, Scope and, when set, ParamsCollection.
 */
namespace NorveVia.UI.Core.Visuals.MarkupExtensions
{
	using System;
	using Framework.Guards;
	using Framework.UiKit.Localization.Markup.Converting;
	using Framework.UiKit.Localization.Markup.Extensions.Strings;

	public abstract class DefaultIfNoValueExtension : ResFromSourceExtension
	{
		public string DefaultKey { get; set; }

		public string Scope { get; set; }

		public LocParameterCollection ParamsCollection { get; set; }

		public override object GetResource(object value)
		{
			// DefaultKey and Scope are checked on every call, even when the value is present.
			Guard.ArgumentIsNotNull(DefaultKey, null, nameof(DefaultKey));
			Guard.ArgumentIsNotNull(Scope, null, nameof(Scope));

			if (!HasValue(value))
			{
				return GetDefault();
			}

			return value?.ToString();
		}

		private LocExtension GetDefault()
		{
			var result = new LocExtension(DefaultKey) { Scope = Scope };

			if (ParamsCollection != null)
			{
				result.Params = ParamsCollection;
			}

			return result;
		}

		protected abstract bool HasValue(object value);
	}

	public class DefaultIfNullOrEmptyExtension : DefaultIfNoValueExtension
	{
		protected override bool HasValue(object value)
		{
			// Only null and empty text count as missing; a string of spaces is kept as a value.
			return !string.IsNullOrEmpty(value?.ToString());
		}
	}

	public class DefaultIfZeroExtension : DefaultIfNoValueExtension
	{
		protected override bool HasValue(object value)
		{
			// Fractions are kept, so 0.4 counts as a value; a string that is not numeric is shown
			// as it is.
			if (value == null)
			{
				return false;
			}

			try
			{
				return Convert.ToDouble(value) != 0;
			}
			catch (FormatException)
			{
				return true;
			}
		}
	}
}
