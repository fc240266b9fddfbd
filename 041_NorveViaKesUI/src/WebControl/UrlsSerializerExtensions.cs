using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.WebControl
{
	/// <summary>
	/// Contains helper methods for <see cref="IUrlsSerializer"/>.
	/// </summary>

	public static class UrlsSerializerExtensions
	{
		/// <summary>
		/// Serializes list of urls and urls groups to file.
		/// </summary>

		public static void SerializeToFile(this IUrlsSerializer serializer, string filePath, IEnumerable<string> urlsAndGroups, IEnumerable<UrlCategory> groups)
		{
			// Defaults to UTF-8 for writing.
			serializer.SerializeToFile(filePath, urlsAndGroups, groups, Encoding.UTF8);
		}

		/// <summary>
		/// Serializes list of urls and urls groups to file using specified encoding.
		/// </summary>

		public static void SerializeToFile(this IUrlsSerializer serializer, string filePath, IEnumerable<string> urlsAndGroups, IEnumerable<UrlCategory> groups, Encoding encoding)
		{
			Guard.ArgumentIsNotNull(serializer, nameof(serializer));
			Guard.ArgumentIsNotNullOrWhiteSpace(filePath, "Path to the file can't be null or empty", nameof(filePath));
			Guard.ArgumentIsNotNull(encoding, nameof(encoding));

			// Duplicate group names differing only in case collapse to the first one, since
			// ToDictionary would throw on duplicates.
			var dictionary = groups
				.GroupBy(g => g.Name, StringComparer.OrdinalIgnoreCase)
				.ToDictionary(g => g.Key, g => (IEnumerable<string>)g.First().Urls);

			// FileMode.Create truncates an existing file; other readers may still open it during
			// the write.
			using (var stream = File.Open(filePath, FileMode.Create, FileAccess.Write, FileShare.Read))
			{
				// Disposing the writer flushes buffered text before the stream closes.
				using (var writer = new StreamWriter(stream, encoding))
				{
					serializer.Serialize(writer, urlsAndGroups, dictionary);
				}
			}
		}

		/// <summary>
		/// Deserializes list of urls and urls groups from file
		/// </summary>

		public static ICollection<string> DeserializeFromFile(this IUrlsSerializer serializer, string filePath, out IDictionary<string, IEnumerable<string>> groups)
		{
			// Defaults to UTF-8 for reading, matching the default for writing.
			return serializer.DeserializeFromFile(filePath, out groups, Encoding.UTF8);
		}

		/// <summary>
		/// Deserializes list of urls and urls groups from file using specified encoding.
		/// </summary>

		public static ICollection<string> DeserializeFromFile(this IUrlsSerializer serializer, string filePath, out IDictionary<string, IEnumerable<string>> groups, Encoding encoding)
		{
			Guard.ArgumentIsNotNull(serializer, nameof(serializer));
			Guard.ArgumentIsNotNullOrWhiteSpace(filePath, "Path to the file can't be null or empty", nameof(filePath));
			Guard.ArgumentIsNotNull(encoding, nameof(encoding));

			// The file must exist; FileMode.Open throws otherwise.
			using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				using (var reader = new StreamReader(stream, encoding))
				{
					return serializer.Deserialize(reader, out groups);
				}
			}
		}
	}
}
