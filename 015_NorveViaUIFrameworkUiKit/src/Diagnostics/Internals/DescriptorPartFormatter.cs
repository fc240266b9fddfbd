using System;
using System.Globalization;
using System.Text;

namespace NorveVia.UI.Framework.UiKit.Diagnostics.Internals
{
	/// <summary>
	/// Formats descriptor parts and tags.
	/// </summary>
	internal static class DescriptorPartFormatter
	{
		public const string SegmentSeparator = ".";
		public const char SegmentPrefix = '[';
		public const char SegmentSuffix = ']';
		public const char PartSeparator = ' ';

		private const string KeyValueSeparator = ":";
		private const char WhitespaceReplacement = '_';

		public static string FormatPart(string key, string value)
		{
			return key + KeyValueSeparator + value;
		}

		public static string FormatValue(object value)
		{
			return value is IFormattable formattable
				? formattable.ToString(null, CultureInfo.InvariantCulture)
				: value.ToString() ?? String.Empty;
		}

		/// <summary>
		/// Combines the element name and the additional element info into the element tag,
		/// for example: "PART_CONTENT:SOME_INFO". Returns <see langword="null"/> when both
		/// the name and info are absent or empty.
		/// </summary>
		public static string FormatTag(string name, string info)
		{
			bool hasName = !String.IsNullOrWhiteSpace(name);
			bool hasInfo = !String.IsNullOrWhiteSpace(info);

			if (hasName && hasInfo)
			{
				return name + KeyValueSeparator + info;
			}

			if (hasName)
			{
				return name;
			}

			return hasInfo ? info : null;
		}

		/// <summary>
		/// Strips the surrounding bracket markup and replaces whitespaces so the resulting
		/// string can be safely embedded into a single descriptor element tag.
		/// Returns <see langword="null"/> when nothing meaningful remains.
		/// </summary>
		public static string Normalize(string part)
		{
			if (String.IsNullOrWhiteSpace(part))
			{
				return null;
			}

			string trimmedPart = part.Trim();
			StringBuilder normalized = new StringBuilder(trimmedPart.Length);
			foreach (char ch in trimmedPart)
			{
				if (ch == SegmentPrefix || ch == SegmentSuffix)
				{
					continue;
				}

				normalized.Append(Char.IsWhiteSpace(ch) ? WhitespaceReplacement : ch);
			}

			return normalized.Length > 0 ? normalized.ToString() : null;
		}
	}
}
