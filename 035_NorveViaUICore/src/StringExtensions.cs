/*
 * String helpers for expanding environment variables with the 64-bit Program Files folder,
 * repairing doubly percent-encoded URIs, decoding numeric HTML character references, checking DNS
 * server addresses and testing char sequences for null, empty or whitespace.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core
{
	public static class StringExtensions
	{
		private const string SpecialSymbols = "?&=:/";
		/// <summary>
		/// Built once: each symbol escaped twice, e.g. '?' gives "%3F" and then "%253F".
		/// </summary>
		private static readonly string[] DoubleEncodePatterns = SpecialSymbols.Select(c => Uri.EscapeDataString(Uri.EscapeDataString(c.ToString()))).ToArray();
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.WebBrowser);

		public static string ExpandEnvironmentVariables(this string filePath)
		{
			var expandValue = Environment.ExpandEnvironmentVariables(filePath);
			// Only a path naming %ProgramFiles% on a 64-bit OS is rewritten; %ProgramW6432% names
			// the 64-bit Program Files folder even from a 32-bit process.
			if (!filePath.Contains("%ProgramFiles%", StringComparison.OrdinalIgnoreCase) || !Environment.Is64BitOperatingSystem)
				return expandValue;
			filePath = filePath.Replace("%ProgramFiles%", "%ProgramW6432%", StringComparison.OrdinalIgnoreCase);
			return Environment.ExpandEnvironmentVariables(filePath);
		}

		public static string FixDoubleEncoding(this string uri)
		{
			if (DoubleEncodePatterns.Any(uri.Contains))
			{
				Trace.TraceWarning($"Double encoded uri detected: {uri}");
				// Substring(3) drops the "%25" prefix, e.g. "%253F" becomes "%3F".
				return DoubleEncodePatterns.Aggregate(uri, (current, pattern) => current.Replace(pattern, "%" + pattern.Substring(3)));
			}
			return uri;
		}

		public static string HtmlDecode(this string text)
		{
			var decodedText = new System.Text.StringBuilder(text.Length);
			var i = 0;
			while (i < text.Length)
			{
				// Only numeric references starting "&#" plus a digit or x are decoded; named
				// entities such as "&amp;" pass through unchanged.
				if (text[i] == '&' && text.Length > i + 2 && text[i + 1] == '#' && (char.IsDigit(text[i + 2]) || text[i + 2] == 'x' || text[i + 2] == 'X'))
				{
					var start = i;
					i += 2;
					var charCode = 0;
					var hex = text[i] == 'x' || text[i] == 'X';
					var numBase = hex ? 16 : 10;
					if (hex)
						i++;
					while (i < text.Length && (char.IsDigit(text[i]) || (text[i] >= 'A' && text[i] <= 'F') || (text[i] >= 'a' && text[i] <= 'f')))
					{
						var c = text[i];
						if (c >= '0' && c <= '9')
							charCode = charCode * numBase + (c - '0');
						else if (c >= 'A' && c <= 'F')
						{
							if (!hex)
							{
								i = start;
								break;
							}
							charCode = charCode * numBase + (c - 'A') + 10;
						}
						else if (c >= 'a' && c <= 'f')
						{
							if (!hex)
							{
								i = start;
								break;
							}
							charCode = charCode * numBase + (c - 'a') + 10;
						}
						else
						{
							i = start;
							break;
						}
						// Caps the code at 0x110000 so long digit runs cannot overflow and the
						// value is later rejected as out of range.
						if (charCode > 0x10FFFF)
							charCode = 0x110000;
						i++;
					}

					// A reset puts i back on the '&', which is copied literally. Otherwise
					// decoding needs a ';', at least one digit and a code that is in range and not
					// a surrogate; e.g. "&#65;" ends with i on ';' at 4, more than 2, giving "A",
					// and "&#x41;" ends at 5, more than 3, giving "A".
					if (start == i)
					{
						decodedText.Append(text[i]);
					}
					else if (i < text.Length && text[i] == ';' && i > start + (hex ? 3 : 2) && charCode <= 0x10FFFF && (charCode < 0xD800 || charCode > 0xDFFF))
						decodedText.Append(char.ConvertFromUtf32(charCode));
					else
					{
						// A rejected reference emits just the '&'; the characters after it are
						// scanned again as plain text.
						i = start;
						decodedText.Append(text[i]);
					}
				}
				else
					decodedText.Append(text[i]);

				// Moves past the copied character, or past the ';' of a decoded reference.
				i++;
			}

			return decodedText.ToString();
		}

		public static string ToStringOrEmpty(this object o)
		{
			return o?.ToString() ?? string.Empty;
		}

		/// <summary>
		/// A DNS server address: a host name or an IP address, or an http(s) URL of one.
		/// </summary>
		public static bool IsValidDnsUrl(string address)
		{
			if (string.IsNullOrWhiteSpace(address))
				return false;
			// An http or https URL is checked by its host; anything else is checked as a bare host
			// name or IP address.
			if (Uri.TryCreate(address, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp))
				return Uri.CheckHostName(uri.Host) != UriHostNameType.Unknown;
			return Uri.CheckHostName(address) != UriHostNameType.Unknown;
		}

		// The string checks below are generic so that a file which also imports
		// NorveVia.UI.Framework.Extensions.Strings gets that plain string form without ambiguity.
		public static bool IsNullOrEmpty<TString>(this TString value) where TString : IEnumerable<char> => value == null || !value.Any();

		public static bool IsNotNullOrEmpty<TString>(this TString value) where TString : IEnumerable<char> => value != null && value.Any();

		/// <summary>
		/// An empty sequence counts as whitespace because All is true for no elements.
		/// </summary>
		public static bool IsNullOrWhiteSpace<TString>(this TString value) where TString : IEnumerable<char> => value == null || value.All(char.IsWhiteSpace);

		public static bool IsNotNullOrWhiteSpace<TString>(this TString value) where TString : IEnumerable<char> => value != null && !value.All(char.IsWhiteSpace);
	}
}
