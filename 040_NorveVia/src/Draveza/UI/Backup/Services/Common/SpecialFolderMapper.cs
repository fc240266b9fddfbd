/*
 * Reports which Environment.SpecialFolder a path names by comparing canonical path forms, ignoring
 * case, against a lookup table. The table is built once on first use from every SpecialFolder
 * member.
 */
using System;
using System.Collections.Generic;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using static System.Environment;

namespace NorveVia.Kis.UI.Backup.Services.Common
{
	public static class SpecialFolderMapper
	{
		public static SpecialFolder? ToSpecialFolder(string path)
		{
			Guard.ArgumentIsNotNullOrEmpty(path, $"{nameof(path)} must not be null or empty", nameof(path));

			// The path is replaced by its canonical form before lookup, and null is returned when
			// canonicalization fails or no special folder matches.
			if (!LongPath.TryGetCanonicalName(path, out path) ||
				!_specialFolders.Value.TryGetValue(path, out var specialFolder))
			{
				return null;
			}

			return specialFolder;
		}

		private static readonly Lazy<Dictionary<string, SpecialFolder>> _specialFolders = new Lazy<Dictionary<string, SpecialFolder>>(() =>
		{
			var specialFolders = new Dictionary<string, SpecialFolder>(StringComparer.CurrentCultureIgnoreCase);

			// When several members resolve to the same folder, each later one overwrites the
			// earlier entry, so the lookup returns the member enumerated last.
			foreach (var member in EnumOperations.GetMembers<SpecialFolder>())
			{
				var canonicalName = LongPath.GetCanonicalName(Environment.GetFolderPath(member));
				specialFolders[canonicalName] = member;
			}

			return specialFolders;
		});
	}
}
