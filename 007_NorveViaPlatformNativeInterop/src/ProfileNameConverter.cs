/*
 * Maps ProfileName values to native name strings and back, using tables the static constructor
 * fills from every enum value. String lookup rejects a fixed ignore list, then tries an exact
 * match, then the longest known name the input starts with. Value lookup scans the same table, and
 * ParseNativeName throws where the try form returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using static Module1;
using System.Security.Authentication;
using System.Collections.Concurrent;

namespace NorveVia.Platform.NativeInterop
{
	public partial class ProfileNameConverter
	{
		/// <summary>
		/// Native name to value; names must be unique, since Add throws on a duplicate and the type
		/// would then fail to initialize.
		/// </summary>
		private static Dictionary<string, ProfileName> m_profileNamesMapper;
		private static List<string> m_sortedProfileNameStrings;
		private static List<string> m_ignoredProfileNameStrings;

		static unsafe ProfileNameConverter()
		{
			m_profileNamesMapper = new Dictionary<string, ProfileName>();
			m_sortedProfileNameStrings = new List<string>();
			m_ignoredProfileNameStrings = new List<string>();

			System.Collections.IEnumerator name = Enum.GetValues(typeof(ProfileName)).GetEnumerator();
			while (name.MoveNext())
			{
				ProfileName item = (ProfileName)name.Current;
				string profileNameString = new string(GetNativeName(item));
				m_profileNamesMapper.Add(profileNameString, item);
				m_sortedProfileNameStrings.Add(profileNameString);
			}

			// Longest names come first, so prefix matching prefers the most specific name: with
			// names A and AB, the input AB2 matches AB. List.Sort is unstable, so names of equal
			// length have no fixed order.
			m_sortedProfileNameStrings.Sort(new Comparison<string>(CompareStringsDescending));

			
			string firewallSettingsManager = "FirewallSettingsManager";
			m_ignoredProfileNameStrings.Add(firewallSettingsManager);

			string ndrConnector = "NdrConnector";
			m_ignoredProfileNameStrings.Add(ndrConnector);
		}
		public static string NativeNameToString(ProfileName name)
		{
			// Linear scan; returns the first key mapped to name, or null if no key is.
			Dictionary<string, ProfileName>.KeyCollection.Enumerator nameS = m_profileNamesMapper.Keys.GetEnumerator();
			if (nameS.MoveNext())
			{
				while (true)
				{
					string nameS1 = nameS.Current;
					if (m_profileNamesMapper[nameS1] != name)
					{
						if (nameS.MoveNext())
						{
							continue;
						}
						break;
					}
					else
					{
						return nameS1;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Converts a native profile's name to appropriate ProfileName value
		/// </summary>
		/// <param name="nativeName">Profile's name to convert to a ProfileName value</param>
		public static ProfileName ParseNativeName(string nativeName)
		{
			ProfileName err;
			if (ProfileNameConverter.TryParseNativeName(nativeName, out err))
			{
				return err;
			}
			throw new ArgumentOutOfRangeException(string.Concat("Unsupported profile name: ", nativeName));
		}

		public static bool TryParseNativeName(string nativeName, out ProfileName profileName)
		{
			profileName = default(ProfileName);
			
			// This is an exact, case-sensitive match, checked before any lookup, so these strings
			// fail even when a known name is their prefix.
			if (m_ignoredProfileNameStrings.Contains(nativeName))
			{
				return false;
			}

			if (m_profileNamesMapper.ContainsKey(nativeName))
			{
				profileName = m_profileNamesMapper[nativeName];
				return true;
			}

			string enumerator = null;
			
			List<string>.Enumerator nameS = m_sortedProfileNameStrings.GetEnumerator();
			while (nameS.MoveNext())
			{
				enumerator = nameS.Current;
				if (nativeName.StartsWith(enumerator))
				{
					profileName = m_profileNamesMapper[enumerator];
					return true;
				}
			}
			return false;
		}

		private static int CompareStringsDescending(string str1, string str2)
		{
			// Negative when str1 is longer, which sorts it first: for abc and a the result is 1 -
			// 3 = -2.
			return str2.Length - str1.Length;
		}
	}
}
