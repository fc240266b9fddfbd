using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Urls
{
	/// <summary>
	/// Методы расширения для работы с <see cref="Uri"/>.
	/// </summary>
	public static class UriExtensions
	{
		private static readonly List<string> HttpProtocols = new List<string>
		{
			Uri.UriSchemeHttp, Uri.UriSchemeHttps
		};
		private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.UrlResolver);

		/// <summary>
		/// Получить базовый URL.
		/// </summary>
		/// <returns>Строка минимальной длины с именем хоста и путем. Если протокол не http или https, возвращается строка url.AbsoluteUri</returns>
		public static string GetBaseUrl(this Uri url)
		{
			Guard.ArgumentIsNotNull(url, nameof(url));

			// Any other scheme (ftp, file, mailto) is returned whole, so nothing is stripped from
			// it.
			if (!HttpProtocols.Contains(url.Scheme))
				return url.AbsoluteUri;
			return $"{url.Scheme}{Uri.SchemeDelimiter}{url.Host}{url.AbsolutePath}";
		}

		/// <summary>
		/// Returns base part url without query or anchor.
		/// </summary>
		/// <param name="data">Is a valid url.</param>
		/// <returns>Base part url.</returns>
		public static string RemovePrivateData(this Uri data) =>
			data?.GetBaseUrl();

		/// <summary>
		/// Returns base part url without query or anchor.
		/// If input data is not an url, returns input string.
		/// </summary>
		/// <param name="data">url or not.</param>
		/// <returns>Base part url otherwise source string.</returns>
		public static string RemovePrivateData(this string data)
		{
			// Null and empty both give an empty string, never null.
			if (string.IsNullOrEmpty(data))
				return string.Empty;
			// A string that does not parse as an absolute URI is returned unchanged, query and
			// all.
			if (Uri.TryCreate(data, UriKind.Absolute, out var url))
				return url.GetBaseUrl();

			return data;
		}

		/// <summary>
		/// Проверяет, что строка может быть доменным именем корректной формы.
		/// </summary>
		/// <param name="host">Адрес или имя хоста.</param>
		public static bool IsHostName(this string host)
		{
			// TryCreate accepts relative strings, so the real test is CheckHostName; a bare IPv4
			// or IPv6 address also passes, since only Unknown is rejected.
			return !string.IsNullOrEmpty(host)
			       && Uri.TryCreate(host, UriKind.RelativeOrAbsolute, out var _)
			       && Uri.CheckHostName(host) != UriHostNameType.Unknown;
		}

		/// <summary>
		/// Проверяет, что ссылка является абсолютным URL и корректно определяет протокол.
		/// </summary>
		/// <param name="link">Адрес ссылки.</param>
		[Obsolete("В проектах KIS/KES использовать валидаторы. Этот метод только для проекта ZALSALIO. В будущем необходимо перевести ZALSALIO на механизм валидации данных.")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
		public static bool IsWellFormedUrl(this string link)
		{
			return link.TryParseUri().HasValue;
		}

		/// <summary>
		/// Пытается создать абсолютный URL, если это возможно, по переданной ссылке.
		/// </summary>
		/// <param name="link">Адрес ссылки.</param>
		/// <returns>
		/// Option c экземпляром URL в случае успешного создания абсолютного URL
		/// и None в противном случае.
		/// </returns>
		public static Option<Uri> TryParseUri(this string link)
		{
			// On failure result stays null, so FromReference yields None; a null link also gives
			// None.
			Uri.TryCreate(link, UriKind.Absolute, out var result);
			return Option.FromReference(result);
		}

		/// <summary>
		/// Проверяет, что ссылка является корректным абсолютным URL и использует протокол HTTPS.
		/// </summary>
		/// <param name="link">Адрес ссылки.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InconsistentNaming")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
		public static bool IsSecureUrl(this string link)
		{
			return !string.IsNullOrEmpty(link)
			       && Uri.TryCreate(link, UriKind.Absolute, out var uri)
			       && uri.Scheme == Uri.UriSchemeHttps;
		}
		
		/// <summary>
		/// Проверяет, что при наличии в ссылке схемы, она представляет протокол https.
		/// </summary>
		/// <param name="url">Адрес ссылки.</param>
		/// <remarks>
		/// Расширение интересно при работе с субресурсами сертификата (открытый ключ и т.п.), где в запросе указывается только имя хоста без схемы. В таком случае, Uri.TryCreate() не может определить протокол.
		/// </remarks>
		public static bool IsHttpsOrNoScheme(this string url) 
		{
			var un = url.IndexOf(Uri.SchemeDelimiter, StringComparison.OrdinalIgnoreCase);
			// Zero or negative means no scheme or a string starting with "://"; both count as
			// allowed. A null url throws here.
			return un <= 0 || Uri.UriSchemeHttps.Equals(url.Substring(0, un), StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Удаляет часть с HTTP и HTTPS если такой есть в url.
		/// </summary>
		/// <param name="url">Строка с url.</param>
		/// <returns>url без http протокола или без https.</returns>
		public static string RemoveProtocolPrefix(this string url)
		{
			if (string.IsNullOrEmpty(url))
				return string.Empty;
				
			foreach (var protocol in HttpProtocols)
			{
				var prefix = protocol + Uri.SchemeDelimiter;
				if (url.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
					return url.Substring(prefix.Length);
			}
			return url;
		}

		/// <summary>
		/// Возвращает словарь параметров в строке запроса.
		/// </summary>
		/// <param name="parameters">Maybe an URI.</param>
		/// <returns>Параметры в словаре.
		/// Для строки Null или не URI, возвращается пустой словарь.</returns>
		public static Dictionary<string, string> ParseParameters(this string parameters)
		{
			// Null or a relative string yields an empty dictionary rather than an exception.
			if (Uri.TryCreate(parameters, UriKind.Absolute, out var uri))
				return uri.ParseParameters();
			return new Dictionary<string, string>();
		}

		/// <summary>
		/// Добавляет в запрос параметры.
		/// </summary>
		/// <param name="query">URI.</param>
		/// <param name="dictionary">Параметры для добавления в запрос.</param>
		/// <returns>URI с параметрами.</returns>
		public static string AddParameters(this string query, Dictionary<string, string> dictionary)
		{
			Guard.ArgumentIsNotNull(dictionary, nameof(dictionary));

			// Wraps the dictionary as a single parameter group.
			return query.AddParameters(dictionary.ToArray());
		}

		/// <summary>
		/// Добавляет в запрос параметры.
		/// </summary>
		/// <param name="uri">URI.</param>
		/// <param name="parameters">Параметры для добавления в запрос.</param>
		/// <returns>URI с параметрами.</returns>
		public static string AddParameters(this string uri, params KeyValuePair<string, string>[][] parameters)
		{
			Guard.ArgumentIsNotNull(uri, nameof(uri));
			Guard.ArgumentIsNotNull(parameters, nameof(parameters));

			// UriBuilder throws on a string it cannot parse; a bare host gets an http scheme and
			// may gain an explicit default port in ToString.
			var uriBuilder = new UriBuilder(uri);

			var query = uriBuilder.Query;
			// Query includes the leading "?", so a length of 1 or less means no parameters yet.
			var hasQuery = query.Length > 1;
			var parametersQuery = CreateParametersQuery(parameters);
			// Keys and values are joined as given, without escaping.
			uriBuilder.Query = hasQuery ? $"{query}&{parametersQuery}" : parametersQuery;

			return uriBuilder.ToString();
		}

		/// <summary>
		/// Возвращает словарь параметров в строке запроса.
		/// </summary>
		/// <param name="uri">URI.</param>
		/// <returns>Параметры в словаре.</returns>
		public static Dictionary<string, string> ParseParameters(this Uri uri)
		{
			Guard.ArgumentIsNotNull(uri, nameof(uri));

			// Splitting on '?' drops the leading question mark; pairs lacking exactly one '=' are
			// skipped, so "a=b=c" and "flag" are ignored.
			var valuePairs = uri.Query
				.Split('&', '?')
				.Select(pair => pair.Split('='))
				.Where(args => args.Length == 2);

			// Keys are case-insensitive; a key repeated in the query, in any case, makes
			// ToDictionary throw.
			return valuePairs.ToDictionary(
                key => key[0].Trim(),
                val => val[1].Trim(),
                StringComparer.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Cutting URL query params.
		/// </summary>
		/// <param name="url">Безумно много информации.</param>
		/// <returns>Часть информации из <paramref name="url"/>.</returns>
		public static string SimplifyUrl(this string url)
		{
			// Invalid input is logged and passed back as is, including null.
			if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
			{
				Trace.TraceWarning($"Not valid uri: {url}");
				return url;
			}

			// Keeps scheme, user info, host, port and path; drops query and fragment, unlike
			// GetBaseUrl which also drops port.
			return uri.GetLeftPart(UriPartial.Path);
		}

		/// <summary>
		/// Makes a <see cref="Uri"/> object.
		/// </summary>
		/// <param name="uriString">Is a HTTP or HTTPS URI string.</param>
		/// <param name="uri">The created URI.</param>
		/// <returns>true if the string parameter was converted successfully; otherwise, false.</returns>
		public static bool TryCreateHttpUri(this string uriString, out Uri uri)
		{
			if (!Uri.TryCreate(uriString, UriKind.RelativeOrAbsolute, out var value))
			{
				uri = null;
				return false;
			}

			if (!value.IsAbsoluteUri)
			{
				var absoluteUri = Uri.UriSchemeHttp + Uri.SchemeDelimiter + value;
				if (!Uri.TryCreate(absoluteUri, UriKind.Absolute, out value))
				{
					uri = null;
					return false;
				}
			}

			// Rejects absolute URIs with other schemes, such as file or ftp.
			if (!HttpProtocols.Contains(value.Scheme))
			{
				uri = null;
				return false;
			}

			uri = value;
			return true;
		}

		/// <summary>
		/// Создает строку запроса из нескольких словарей. 
		/// Преобразует их в IEnumerable<KeyValuePair<string, string>> и объединяет в строку.
		/// Значения в словарях обрамлены в кавычки без пробелов.
		/// </summary>
		/// <param name="parameters">Параметры.</param>
		/// <returns>Сформированная строка.</returns>
		public static string CreateParametersQuery(params KeyValuePair<string, string>[][] parameters)
		{
			Guard.ArgumentIsNotNull(parameters, nameof(parameters));

			var query = parameters
				.Where(p => p != null)
				.SelectMany(p => p)
				.Select(p => p.Key + "=" + p.Value);

			return string.Join("&", query);
		}
	}
}
