using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Dictionaries;
using NorveVia.UI.Framework.Extensions.Enumerables;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	///     Information about HTML element.
	/// </summary>
	public sealed class SerializedHtmlElementInfo
	{
		/// <summary>
		///     Element's type.
		/// </summary>
		public enum HtmlElementType
		{
			/// <summary>
			///     HTML button.
			/// </summary>
			HtmlButton,

			/// <summary>
			///     HTML hyperlink.
			/// </summary>
			HtmlHyperLink,

			/// <summary>
			///     Default.
			/// </summary>
			Undefined
		}

		/// <summary>
		///     Element's tag.
		/// </summary>
		[JsonInclude]
		public string Tag { get; private init; } = string.Empty;

		/// <summary>
		/// Read the object's info from DOM html.
		/// </summary>
		/// <param name="rawHtml">Natural representation of the item.</param>
		public SerializedHtmlElementInfo(string rawHtml)
		{
			// Input without a tag name followed by whitespace is treated as plain text. Tag
			// becomes TEXT and only Text is set, so Html, Attributes and Id stay null.
			var tag = GetTag(rawHtml);
			// The tag is upper-cased because GetHtmlElementType compares against upper-case names.
			Tag = tag?.ToUpperInvariant() ?? "TEXT";
			if (Tag is "TEXT")
			{
				Text = rawHtml;

				return;
			}

			Html = rawHtml;
			Attributes = GetAttributes(rawHtml);
			// A missing id attribute gives an empty Id, not null.
			Id = Attributes.GetValueOrDefault("id", () => string.Empty);

			// The captured text cannot contain '>', so the child always becomes a TEXT node.
			// Recursion therefore stops after one level, and at most one child is kept.
			var textMatch = Regex.Match(rawHtml, @">(?<innerHtml>[^>]*?)</");
			if (textMatch.Success)
			{
				var innerHtml = textMatch.Groups["innerHtml"].Value;
				if (innerHtml is not null)
				{
					var child = new SerializedHtmlElementInfo(innerHtml);
					Children = new[]
					{
						child
					};
				}
			}
		}

		/// <summary>
		/// For reading from json middle code.
		/// </summary>
		[JsonConstructor]
		private SerializedHtmlElementInfo()
		{
		}

		/// <summary>
		///     Element's id.
		/// </summary>
		[JsonInclude]
		public string? Id
		{
			get;
			private init;
		}

		/// <summary>
		///     Element's class list.
		/// </summary>
		[JsonInclude]
		public string[]? ClassList
		{
			get;
			private init;
		}

		/// <summary>
		///     Element's attributes.
		/// </summary>
		[JsonInclude]
		public Dictionary<string, string>? Attributes
		{
			get;
			private init;
		}

		/// <summary>
		///     Element's text.
		/// </summary>
		[JsonInclude]
		public string? Text
		{
			get;
			private init;
		}

		/// <summary>
		///     Element's html code.
		/// </summary>
		[JsonInclude]
		public string? Html
		{
			get;
			private init;
		}

		/// <summary>
		///     Element's children.
		/// </summary>
		[JsonInclude]
		public SerializedHtmlElementInfo[]? Children
		{
			get;
			private init;
		}

		/// <summary>
		/// Talk, with what we can interact.
		/// </summary>
		/// <returns>HTML Element type.</returns>
		public HtmlElementType GetHtmlElementType()
		{
			return Tag switch
			{
				"INPUT" when Attributes is { }
					&& Attributes.Contains(attribute => attribute.Key.Equals("type", System.StringComparison.InvariantCultureIgnoreCase)
						&& attribute.Value?.Equals("button", System.StringComparison.InvariantCultureIgnoreCase) == true) => HtmlElementType.HtmlButton,
				"BUTTON" => HtmlElementType.HtmlButton,
				"A" => HtmlElementType.HtmlHyperLink,
				_ => HtmlElementType.Undefined
			};
		}

		/// <summary>
		/// Get tag name from raw html.
		/// </summary>
		/// <param name="rawHtml">Element's html code.</param>
		/// <returns>Tag name.</returns>
		private string? GetTag(string rawHtml)
		{
			// Whitespace is required after the tag name, so a bare tag such as <a> does not match
			// and the input is treated as text.
			var tagMatch = Regex.Match(rawHtml, @"<(?<tagName>\w*)\s.*>");
			return tagMatch.Success ? tagMatch.Groups["tagName"].Value : null;
		}

		/// <summary>
		/// Read attributes from raw html.
		/// </summary>
		/// <param name="rawHtml">Element's html code.</param>
		/// <returns>Attributes of element.</returns>
		private Dictionary<string, string> GetAttributes(string rawHtml)
		{
			// Only double-quoted name="value" pairs are read. A repeated attribute name makes
			// ToDictionary throw.
			var matches = Regex.Matches(rawHtml,@"(?<attribute>\w*?)=\x22(?<value>.*?)\x22");
			return matches
				.Select(match => (k: match.Groups["attribute"].Value, v: match.Groups["value"].Value))
				.ToDictionary(k=>k.k,v=>v.v);
		}

		/// <summary>
		/// Read object from json.
		/// </summary>
		/// <param name="jsonDescription">Raw json array.</param>
		/// <returns>Read object.</returns>
		public static SerializedHtmlElementInfo? Create(string jsonDescription)
		{
			try
			{
				// Property names are camelCase, and trailing commas and comments are accepted. Any
				// parse error, or a JSON null, yields null instead of an exception.
				return JsonSerializer.Deserialize<SerializedHtmlElementInfo>(jsonDescription, new JsonSerializerOptions
				{
					PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
					AllowTrailingCommas = true,
					ReadCommentHandling = JsonCommentHandling.Skip
				});
			}
			catch
			{
				return null;
			}
		}
	}
}
