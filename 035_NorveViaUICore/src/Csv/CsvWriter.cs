using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Csv
{
	/// <summary>
	/// Writes items to a CSV file, one line per item, its fields joined by the separator. A field that
	/// holds the separator, a double quote or a line break is put in double quotes, with each quote
	/// inside doubled; a null field is written empty. The file is UTF-8 with a byte order mark, lines
	/// end with CRLF.
	/// </summary>
	public sealed class CsvWriter<T>
	{
		public CsvWriter(char separator)
		{
			if (separator == Quote || separator == '\r' || separator == '\n')
			{
				throw new ArgumentException($"'{separator}' can not separate CSV fields.", nameof(separator));
			}

			_separator = separator;
		}

		/// <summary>
		/// Creates the file, or overwrites it, with one line for each item.
		/// </summary>
		public void CreateFile(string fileName, IEnumerable<T> items, Func<T, IList<string>> serializeItemToRow)
		{
			Guard.ArgumentIsNotNullOrEmpty(fileName, "fileName must not be null or empty", nameof(fileName));
			Guard.ArgumentIsNotNull(items, null, nameof(items));
			Guard.ArgumentIsNotNull(serializeItemToRow, null, nameof(serializeItemToRow));

			using (var writer = new StreamWriter(fileName, false, new UTF8Encoding(true)))
			{
				writer.NewLine = "\r\n";
				foreach (var item in items)
				{
					writer.WriteLine(FormatRow(serializeItemToRow(item)));
				}
			}
		}

		internal string FormatRow(IList<string> fields)
		{
			var line = new StringBuilder();
			for (var i = 0; i < fields.Count; i++)
			{
				if (i > 0)
				{
					line.Append(_separator);
				}

				AppendField(line, fields[i] ?? string.Empty);
			}

			return line.ToString();
		}

		private void AppendField(StringBuilder line, string field)
		{
			if (field.IndexOfAny(new[] { _separator, Quote, '\r', '\n' }) < 0)
			{
				line.Append(field);
				return;
			}

			line.Append(Quote).Append(field.Replace("\"", "\"\"")).Append(Quote);
		}

		private const char Quote = '"';

		private readonly char _separator;
	}
}
