/*
 * Renders an object graph as indented text, one value per line, by reflection. The public Dump
 * builds a fresh instance, and its recursive calls share that instance's StringBuilder, indent
 * level, depth counter and visited set. DumpElement chooses between scalar formatting, listing a
 * sequence's items, or listing an object's public fields and properties, and each nested value
 * goes back through DumpElement. Indentation rises before each nested value and falls after it, so
 * both counters return to their starting values as each call unwinds. Cycles and values past the
 * depth limit are written as marker lines instead of being followed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Services
{
	public sealed class ObjectDumper
	{
		/// <summary>
		/// Written in place of an element that is already on the path from the root, so a cycle is
		/// printed once and then stops.
		/// </summary>
		public const string CircularReferenceMarker = "[circular reference]";
		public const string MaxLogDepthIsExceededMarker = "[max log depth is exceeded]";

		private const int DefaultIdentSize = 2;
		/// <summary>
		/// -1 means no limit on how many items of a sequence are written, and the public Dump
		/// always passes it.
		/// </summary>
		private const int DefaultMaximumEnumerableElementsToDump = -1;

		/// <summary>
		/// Counted in indent steps, and Write multiplies it by _indentSize, so level 3 with size 2
		/// gives six leading spaces.
		/// </summary>
		private int _currentIndentLevel;
		private int _currentDepthLevel = 0;
		private readonly int _indentSize;
		private readonly int _maximumEnumerableElementsToDump;
		private readonly int _maxDepthLevel;
		private readonly StringBuilder _stringBuilder;
		/// <summary>
		/// Holds only the elements on the path being dumped, because each one is removed after its
		/// subtree. The same object reached through two branches is written both times, and only a
		/// real cycle gets the marker. The set uses each object's default equality.
		/// </summary>
		private readonly HashSet<object> _visitedElements = new HashSet<object>();

		private ObjectDumper(int indentSize, int maximumEnumerableElementsToDump = DefaultMaximumEnumerableElementsToDump, int startIndentLevel = 0, int maxDepthLevel = -1)
		{
			Guard.Argument(indentSize >= 0, null, "indentSize >= 0");

			_currentIndentLevel = startIndentLevel;
			_indentSize = indentSize;
			_maximumEnumerableElementsToDump = maximumEnumerableElementsToDump;
			_maxDepthLevel = maxDepthLevel;
			_stringBuilder = new StringBuilder();
		}

		/// <summary>
		/// A negative maxDepthLevel means unlimited depth. With 1, the root and its scalar members
		/// are written, but every nested object or sequence becomes the max depth marker.
		/// </summary>
		public static string Dump(object element, int startIndentLevel = 0, int maxDepthLevel = -1) => Dump(element, DefaultMaximumEnumerableElementsToDump, DefaultIdentSize, startIndentLevel, maxDepthLevel);

		private static string Dump(object element, int maximumEnumerableElementsToDump, int indentSize, int startIndentLevel, int maxDepthLevel)
		{
			try
			{
				var objectDumper = new ObjectDumper(indentSize, maximumEnumerableElementsToDump, startIndentLevel, maxDepthLevel);
				return objectDumper.DumpElement(element);
			}
			catch (Exception exception)
			{
				// Any failure, such as a throwing property getter, discards the whole dump and
				// returns an empty string.
				exception.TraceExceptionSuppressed();
				return string.Empty;
			}
		}

		/// <summary>
		/// Returns all the builder's text so far, but only the outermost call's return value is
		/// used; nested calls add lines and their results are ignored.
		/// </summary>
		private string DumpElement(object element)
		{
			if (TryIncreaseDepthLevel())
			{
				// Null is never tracked, so a null always passes this check.
				if (TryAddElementToVisited(element))
				{
					// We do not wrap the text for scalar types.
					if (element == null || element is ValueType || element is string)
					{
						Write(FormatValue(element));
					}
					else
					{
						var elementType = element.GetType();
						var isEnumerableElement = typeof(IEnumerable).IsAssignableFrom(elementType);

						if (!isEnumerableElement)
						{
							// An object gets a header with its full type name, and its members go
							// one level deeper. A sequence gets no header, and its items stay at
							// the current level.
							Write($"({elementType})");
							_currentIndentLevel++;
						}

						var enumerableElement = element as IEnumerable;
						if (enumerableElement != null)
						{
							DumpEnumerableElement(enumerableElement);
						}
						else
						{
							DumpObjectElement(element);
						}

						if (!isEnumerableElement)
						{
							_currentIndentLevel--;
						}
					}

					// Removing the element after its subtree keeps the set equal to the current
					// path, which is why the marker means a cycle.
					RemoveElementFromVisited(element);
				}
				else
				{
					Write(CircularReferenceMarker);
				}

				DecreaseDepthLevel();
			}
			else
			{
				Write(MaxLogDepthIsExceededMarker);
			}
			return _stringBuilder.ToString();
		}

		private void RemoveElementFromVisited(object element)
		{
			if (element != null)
			{
				_visitedElements.Remove(element);
			}
		}

		private bool TryAddElementToVisited(object element)
		{
			return element == null || _visitedElements.Add(element);
		}

		private void DecreaseDepthLevel()
		{
			_currentDepthLevel--;
		}

		private bool TryIncreaseDepthLevel()
		{
			if (_maxDepthLevel < 0 || _currentDepthLevel < _maxDepthLevel)
			{
				_currentDepthLevel++;
				return true;
			}
			return false;
		}

		private void DumpObjectElement(object element)
		{
			if (element == null)
			{
				Write("no value");
			}
			else
			{
				Type elementType = element.GetType();

				//Check for Option
				if (elementType.IsGenericType && elementType.GetGenericTypeDefinition() == typeof(Option<>))
				{
					// An empty Option writes "no value" instead of its members. A filled one falls
					// through and its members are listed like those of any other object.
					PropertyInfo hasValueProp = element.GetType().GetProperty("HasValue");

					var hasValue = (bool)Guard.EnsureArgumentIsNotNull(Guard.EnsureArgumentIsNotNull(hasValueProp, null, nameof(hasValueProp)).GetValue(element, null), null, "Guard.EnsureArgumentIsNotNull(hasValueProp).GetValue(element, null)");
					if (!hasValue)
					{
						Write("no value");
						return;
					}
				}

				var members = element.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance);

				// Takes public instance fields and readable properties without index parameters,
				// since an indexer's GetValue would need arguments. Values are read as the loop
				// runs, so a throwing getter ends the whole dump through the catch in Dump.
				var queryResult =
					from member in members
					where member.MemberType == MemberTypes.Field || (member.MemberType == MemberTypes.Property && ((PropertyInfo)member).CanRead && ((PropertyInfo)member).GetIndexParameters().Length == 0)
					select new
					{
						Type = member.MemberType == MemberTypes.Field ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType,
						Name = member.Name,
						Value = member.MemberType == MemberTypes.Field ? ((FieldInfo)member).GetValue(element) : ((PropertyInfo)member).GetValue(element, null)
					};

				foreach (var data in queryResult)
				{
					DumpMember(data.Type, data.Name, data.Value);
				}
			}
		}

		private void DumpMember(Type type, string name, object value)
		{
			// A scalar member takes one line. Any other member gets a name line showing a
			// sequence's count or "{ }" for an object, and its value follows one level deeper.
			if (type.IsValueType || type == typeof(string))
			{
				Write($"{name}: {FormatValue(value)}");
			}
			else
			{
				var isEnumerableElement = typeof(IEnumerable).IsAssignableFrom(type);
				// For a sequence, FormatValue enumerates it once to count the items, and
				// DumpSubElement enumerates it again to list them.
				Write($"{name}: {(isEnumerableElement ? FormatValue(value) : "{ }")}");
				DumpSubElement(value);
			}
		}

		private void DumpEnumerableElement(IEnumerable enumerableElement)
		{
			int index = 0;
			foreach (var subItem in enumerableElement)
			{
				// With a limit of 3, the items at index 0 to 2 are written and the loop stops at
				// the fourth.
				if (_maximumEnumerableElementsToDump != DefaultMaximumEnumerableElementsToDump && index >= _maximumEnumerableElementsToDump)
				{
					return;
				}

				// Nested non-string sequences are indented one more level so their items stand
				// apart from the outer ones. Strings are enumerable but are written as scalars.
				if (subItem is IEnumerable && !(subItem is string))
				{
					DumpSubElement(subItem);
				}
				else
				{
					DumpElement(subItem);
				}

				index++;
			}
		}

		private void DumpSubElement(object item)
		{
			_currentIndentLevel++;
			DumpElement(item);
			_currentIndentLevel--;
		}

		private void Write(string value) => _stringBuilder.AppendLine(new string(' ', _currentIndentLevel * _indentSize) + value);

		private string FormatValue(object o)
		{
			if (o == null)
				return "null";

			if (o is DateTime)
				return ((DateTime)o).ToString(CultureInfo.InvariantCulture);

			var s = o as string;
			if (s != null)
				return $@"""{s.ShiftRight(_currentIndentLevel, exceptFirstLine: true)}""";

			if (o is ValueType)
			{
				// Only these integral types get a hex suffix, so 255 gives "255 (hex 0xFF)". An
				// exact type match is needed, so other value types, enums included, go through
				// Convert.ToString.
				Type[] boolvar = { typeof(int), typeof(uint), typeof(short), typeof(ushort), typeof(long), typeof(ulong), typeof(byte) };
				return boolvar.Any(t => o.GetType().IsAssignableFrom(t)) ? $"{o} (hex 0x{o:X})" : Convert.ToString(o, CultureInfo.InvariantCulture) ?? "";
			}

			var e = o as IEnumerable;
			if (e != null)
				return $"... Count {e.Cast<object>().Count()}";

			return "{ }";
		}
	}
}
