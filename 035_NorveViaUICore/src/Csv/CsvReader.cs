using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

using EkaOption = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.UI.Core.Csv
{
	/// <summary>
	/// Reads a CSV file as CsvWriter writes it: fields split by the separator (';' unless told),
	/// double-quoted fields may hold the separator, line breaks and doubled quotes. Each non-empty
	/// line becomes one item through the deserializer. A line that does not parse (a quote not
	/// closed, text after a closing quote) is reported and skipped.
	/// </summary>
	public sealed class CsvReader<T>
	{
		public delegate void ProcessError(string errorDescription);

		public delegate T DeserializeDataFromRows(IList<string> rows, ProcessError processError);

		private static readonly ComponentTracer Trace = ComponentTracer.Get("Csv");

		public CsvReader(DeserializeDataFromRows deserializeDataFromRows, ProcessError processError, char separator = ';')
		{
			Guard.ArgumentIsNotNull(deserializeDataFromRows, null, nameof(deserializeDataFromRows));
			Guard.ArgumentIsNotNull(processError, null, nameof(processError));
			_deserializeDataFromRows = deserializeDataFromRows;
			_processError = processError;
			_separator = separator;
		}

		/// <summary>
		/// The items of the file in its order; no value when the file can not be read (the error is
		/// reported).
		/// </summary>
		public NorveVia.UI.Framework.Eka.Optional.Option<T[]> TryReadFile(string fileName)
		{
			string text;
			try
			{
				text = File.ReadAllText(fileName, Encoding.UTF8);
			}
			catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException
				|| exception is ArgumentException || exception is NotSupportedException
				|| exception is System.Security.SecurityException)
			{
				Trace.TraceError($"Can't read CSV file \"{fileName}\": {exception}");
				_processError($"Can't read file \"{fileName}\": {exception.Message}");
				return EkaOption.None<T[]>();
			}

			return EkaOption.Some(ReadText(text).ToArray());
		}

		internal List<T> ReadText(string text)
		{
			var items = new List<T>();
			var position = 0;
			var lineNumber = 1;
			while (position < text.Length)
			{
				var firstLine = lineNumber;
				var fields = ParseRow(text, ref position, ref lineNumber, out var error);
				if (error != null)
				{
					_processError($"Line {firstLine}: {error}");
					continue;
				}

				if (fields.Count == 1 && fields[0].Length == 0)
				{
					continue;
				}

				items.Add(_deserializeDataFromRows(fields, _processError));
			}

			return items;
		}

		/// <summary>
		/// Parses one row from position up to and past its line break. On an error the rest of that
		/// line is skipped.
		/// </summary>
		private List<string> ParseRow(string text, ref int position, ref int lineNumber, out string error)
		{
			error = null;
			var fields = new List<string>();
			var field = new StringBuilder();
			var quoted = false;
			var afterClosingQuote = false;
			while (position < text.Length)
			{
				var c = text[position++];
				if (quoted)
				{
					if (c == Quote)
					{
						if (position < text.Length && text[position] == Quote)
						{
							field.Append(Quote);
							position++;
						}
						else
						{
							quoted = false;
							afterClosingQuote = true;
						}
					}
					else
					{
						if (c == '\n')
						{
							lineNumber++;
						}

						field.Append(c);
					}

					continue;
				}

				if (c == _separator)
				{
					fields.Add(field.ToString());
					field.Clear();
					afterClosingQuote = false;
				}
				else if (c == '\r' || c == '\n')
				{
					if (c == '\r' && position < text.Length && text[position] == '\n')
					{
						position++;
					}

					lineNumber++;
					fields.Add(field.ToString());
					return fields;
				}
				else if (afterClosingQuote)
				{
					error = $"unexpected character '{c}' after a closing quote";
					SkipLine(text, ref position, ref lineNumber);
					return fields;
				}
				else if (c == Quote && field.Length == 0)
				{
					quoted = true;
				}
				else
				{
					field.Append(c);
				}
			}

			if (quoted)
			{
				error = "a quoted field is not closed";
				return fields;
			}

			fields.Add(field.ToString());
			return fields;
		}

		private static void SkipLine(string text, ref int position, ref int lineNumber)
		{
			while (position < text.Length)
			{
				var c = text[position++];
				if (c == '\n' || (c == '\r' && (position >= text.Length || text[position] != '\n')))
				{
					lineNumber++;
					return;
				}
			}
		}

		private const char Quote = '"';

		private readonly DeserializeDataFromRows _deserializeDataFromRows;
		private readonly ProcessError _processError;
		private readonly char _separator;
	}
}
