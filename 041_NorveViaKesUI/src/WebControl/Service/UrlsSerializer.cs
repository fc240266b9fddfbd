/*
 * Converts between a list of URLs mixed with "[name]" group references and a line-based text
 * format. Serialize writes the plain URLs first, then one header per referenced group followed by
 * that group's URLs. Deserialize reads this back, turning each non-empty header section into a
 * dictionary entry plus a reference in the returned list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.WebControl.Service
{
	/// <summary>
	/// Serializes urls and url groups.
	/// </summary>

	public class UrlsSerializer : IUrlsSerializer
	{
		/// <summary>
		/// Serializes url list.
		/// </summary>
		/// <param name="writer">Destination.</param>
		/// <param name="urlsAndGroups">
		/// Collection of urls (i.e. temprary settings).
		/// </param>
		/// <param name="groups">
		/// Url groups (i.e. persistent settings).
		/// </param>

		public void Serialize(TextWriter writer, IEnumerable<string> urlsAndGroups, IDictionary<string, IEnumerable<string>> groups)
		{
			Guard.ArgumentIsNotNull(writer, nameof(writer));
			Guard.ArgumentIsNotNull(urlsAndGroups, nameof(urlsAndGroups));
			Guard.ArgumentIsNotNull(groups, nameof(groups));

			ICollection<string> groupNames;

			// Plain URLs are written here, while group references are only collected, so all
			// groups come after the URLs.
			WriteUrls(writer, urlsAndGroups, out groupNames);

			// Null means the input held no group references, so nothing follows the URLs.
			if (groupNames == null)
				return;

			WriteGroups(writer, groupNames, groups);
		}

		/// <summary>
		/// Deserializes url list.
		/// </summary>
		/// <param name="reader">Source.</param>
		/// <param name="groups">
		/// Url groups (i.e. persistent settings).
		/// </param>
		/// <returns>
		/// Collection of urls and url groups (i.e. temporary settings).
		/// </returns>

		public ICollection<string> Deserialize(TextReader reader, out IDictionary<string, IEnumerable<string>> groups)
		{
			Guard.ArgumentIsNotNull(reader, nameof(reader));

			List<string> temprorarySettings = null;
			string groupName = null;
			var persistentSettings = new List<string>();
			// Group names are matched without regard to case.
			groups = new Dictionary<string, IEnumerable<string>>(StringComparer.OrdinalIgnoreCase);

			string line;
			while ((line = reader.ReadLine()) != null)
			{
				line = line.Trim();

				if (string.IsNullOrWhiteSpace(line))
				{
					continue;
				}

				if (UrlsGroupHelper.IsGroupName(line))
				{
					// On the first header, any URLs read so far were outside any group and start
					// the result list.
					if (groupName == null)
					{
						temprorarySettings = persistentSettings.ToList();
					}
					else
					{
						// A group with no URLs is dropped together with its reference. For
						// example, "[g]" directly followed by "[h]" keeps neither a g entry nor
						// "[g]".
						if (persistentSettings.Count > 0)
						{
							temprorarySettings.Add(UrlsGroupHelper.FormatGroupName(groupName));
							groups[groupName] = persistentSettings.ToArray();
						}
					}

					// The buffer is reused for the next group's URLs, and the arrays already
					// stored are separate copies.
					persistentSettings.Clear();

					groupName = UrlsGroupHelper.ExtractGroupName(line);
				}
				else
				{
					persistentSettings.Add(line);
				}
			}

			// Finishes the last section, which no later header closes.
			if (persistentSettings.Count > 0)
			{
				if (string.IsNullOrWhiteSpace(groupName))
				{
					if (temprorarySettings == null)
					{
						temprorarySettings = persistentSettings.ToList();
					}
					else
					{
						temprorarySettings.AddRange(persistentSettings);
					}
				}
				else
				{
					temprorarySettings.Add(UrlsGroupHelper.FormatGroupName(groupName));
					groups[groupName] = persistentSettings.ToArray();
				}
			}

			// The plain URLs with the group references; e.g. "a", "[g]", "b" gives "a",
			// "[g]" and groups g = {"b"}.
			return (ICollection<string>)temprorarySettings ?? persistentSettings;
		}

		/// <summary>
		/// Skips blank entries and trims URLs. It reports null rather than an empty set when no
		/// references occur.
		/// </summary>
		void WriteUrls(TextWriter writer, IEnumerable<string> urlsAndGroups, out ICollection<string> groupNames)
		{
			ICollection<string> tempGroupNames = null;

			foreach (var urlOrGroup in urlsAndGroups)
			{
				if (string.IsNullOrWhiteSpace(urlOrGroup))
				{
					continue;
				}

				if (UrlsGroupHelper.IsGroupName(urlOrGroup))
				{
					if (tempGroupNames == null)
						tempGroupNames = new HashSet<string>();

					// The HashSet keeps each name once, so a repeated reference writes its group
					// once.
					tempGroupNames.Add(UrlsGroupHelper.ExtractGroupName(urlOrGroup));
				}
				else
				{
					writer.WriteLine(urlOrGroup.Trim());
				}
			}

			groupNames = tempGroupNames;
		}

		void WriteGroups(TextWriter writer, ICollection<string> groupNames, IDictionary<string, IEnumerable<string>> groups)
		{
			foreach (var groupName in groupNames)
			{
				IEnumerable<string> urlsInGroup;
				// References to groups missing from the dictionary are left out without error.
				if (!groups.TryGetValue(groupName, out urlsInGroup))
				{
					continue;
				}

				writer.WriteLine(WebControlConstants.UrlGroupFormat, groupName);

				ICollection<string> _;
				// References inside a group are not followed, and their names are discarded.
				WriteUrls(writer, urlsInGroup, out _);
			}
		}
	}
}
