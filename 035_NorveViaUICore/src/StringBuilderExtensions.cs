/*
 * Appends a value plus a line break, skipping null or empty values entirely.
 */
using System.Text;

namespace NorveVia.UI.Core
{
	public static class StringBuilderExtensions
	{
		public static void AppendLineIfNotEmpty(this StringBuilder builder, string value)
		{
			if (string.IsNullOrEmpty(value))
				return;
			builder.AppendLine(value);
		}
	}
}
