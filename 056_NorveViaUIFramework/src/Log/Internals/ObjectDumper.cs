/*
 * Turns an object graph into indented multi-line text by reflection, with each Write adding one
 * line to a shared StringBuilder. Dump creates a fresh dumper, then DumpElement recurses through
 * DumpObjectElement, DumpMember, DumpEnumerableElement and DumpSubElement. These share the indent
 * level, the depth counter and the set of elements on the current path. Scalars go through
 * FormatValue, objects get a type header followed by their public members, and sequences list
 * their items. An exception anywhere in the walk makes Dump return an empty string instead of
 * partial text.
 */
namespace NorveVia.UI.Framework.Log.Internals
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using NorveVia.UI.Framework.Extensions.Exceptions;
    using UI.Framework.Guards;
    using NorveVia.UI.Framework.Extensions.Strings;
    using System.Globalization;
    using System.Reflection;

    internal sealed class ObjectDumper
    {
        public const string CircularReferenceMarker = "[circular reference]";
        public const string MaxLogDepthIsExceededMarker = "[max log depth is exceeded]";

        private const int DefaultIdentSize = 2;
        /// <summary>
        /// A value of -1 means no cap on the number of items dumped per sequence, and the public
        /// Dump always passes it.
        /// </summary>
        private const int DefaultMaximumEnumerableElementsToDump = -1;

        /// <summary>
        /// Counts the DumpElement calls currently nested and is checked against _maxDepthLevel. It
        /// is separate from the indent level, which also moves for member and item nesting and can
        /// start above zero.
        /// </summary>
        private int _currentDepthLevel = 0;

        private int _currentIndentLevel;
        /// <summary>
        /// Holds only the ancestors of the element being dumped, because each one is removed when
        /// its own dump finishes. An object reached twice through siblings is dumped twice, and
        /// only a real cycle prints the marker. Matching uses the objects' own Equals and
        /// GetHashCode.
        /// </summary>
        private readonly HashSet<object> _visitedElements = new HashSet<object>();
        private readonly int _indentSize;
        private readonly int _maximumEnumerableElementsToDump;
        private readonly int _maxDepthLevel;
        private readonly StringBuilder _stringBuilder;

        /// <summary>
        /// A negative maxDepthLevel turns off the depth limit, and startIndentLevel shifts every
        /// line right so the output can sit inside enclosing indented text.
        /// </summary>
        private ObjectDumper(int indentSize, int maximumEnumerableElementsToDump = DefaultMaximumEnumerableElementsToDump, int startIndentLevel = 0, int maxDepthLevel = -1)
        {
            Guard.Argument(indentSize >= 0);

            _currentIndentLevel = startIndentLevel;

            _indentSize = indentSize;
            _maximumEnumerableElementsToDump = maximumEnumerableElementsToDump;
            _maxDepthLevel = maxDepthLevel;

            _stringBuilder = new StringBuilder();
        }

        public static string Dump(object element, int startIndentLevel = 0, int maxDepthLevel = -1)
        {
            return Dump(element, DefaultMaximumEnumerableElementsToDump, DefaultIdentSize, startIndentLevel, maxDepthLevel);
        }

        private static string Dump(object element, int maximumEnumerableElementsToDump, int indentSize, int startIndentLevel, int maxDepthLevel)
        {
            try
            {
                // Creating a new instance per call keeps the builder, depth counter and visited
                // set from carrying over between dumps.
                var dumper = new ObjectDumper(indentSize, maximumEnumerableElementsToDump, startIndentLevel, maxDepthLevel);
                return dumper.DumpElement(element);
            }
            catch (Exception ex)
            {
                // A throwing getter or a reflection failure anywhere in the graph lands here, and
                // the text built so far is discarded.
                ex.TraceExceptionSuppressed();
                return string.Empty;
            }
        }

        private string DumpElement(object element)
        {
            // With maxDepthLevel 2, the root and the objects in its members are expanded, but
            // objects one level further down print the depth marker instead.
            if (TryIncreaseDepthLevel())
            {
                if (TryAddElementToVisited(element))
                {
                    // Strings and all value types, structs included, are printed as one formatted
                    // value and are never expanded into their members.
                    if (element == null || element is string || element is ValueType)
                    {
                        Write(FormatValue(element));
                    }
                    else
                    {
                        var objectType = element.GetType();

                        // Sequences get no type header or extra indent because the member line
                        // above already names them; strings never reach this branch.
                        if (!typeof(IEnumerable).IsAssignableFrom(objectType))
                        {
                            Write($"({objectType})");
                            _currentIndentLevel++;
                        }

                        if (element is IEnumerable enumerableElement)
                        {
                            DumpEnumerableElement(enumerableElement);
                        }
                        else
                        {
                            DumpObjectElement(element);
                        }

                        if (!typeof(IEnumerable).IsAssignableFrom(objectType))
                        {
                            _currentIndentLevel--;
                        }
                    }

                    // Removal comes after the children are done, so the set tracks the current
                    // path and not every object seen.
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

            // Every nested call returns the whole buffer, but only the outermost caller uses the
            // result.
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
            // Null is always accepted, so repeated nulls are never reported as circular.
            return (element == null) || _visitedElements.Add(element);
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
            else
            {
                return false;
            }
        }
       
        private void DumpObjectElement(object element)
        {
            if (element == null)
            {
                Write("no value");
                return;
            }

            var type = element.GetType();
            //не совсем удачная идея напрямую работать со структурой, разработанной для третьих лиц.
            //но пока не придумал ничего лучше. Для того, чтобы все-таки извлечь значение из Option, нам нужно каким-то образом
            //получить доступ к HasValue
            if (type.IsGenericType && type.GetGenericTypeDefinition().Name == "Option`1")
            {
                // When HasValue is true, the code below lists the Option's public members like
                // those of any other object.
                var hasValueProp = element.GetType().GetProperty("HasValue");
                var hasValue = (bool) Guard.EnsureArgumentIsNotNull(Guard.EnsureArgumentIsNotNull(hasValueProp).GetValue(element, null)); 
                if (!hasValue) 
                {
                    Write("no value");
                    return;
                }
            }

            // Collects public instance fields and readable properties without index parameters.
            // The selection is lazy, so each getter runs when the loop reaches it, and one that
            // throws ends the whole dump through the catch in Dump.
            var memberReflectionList = element
                .GetType()
                .GetMembers(BindingFlags.Instance | BindingFlags.Public)
                .Where(member => member.MemberType == MemberTypes.Field || member is PropertyInfo { CanRead: true } property && property.GetIndexParameters().Length == 0)
                .Select(member => new
                    {
                        Name = member.Name,
                        Type = member.MemberType == MemberTypes.Field ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType,
                        Value = member.MemberType == MemberTypes.Field ? ((FieldInfo)member).GetValue(element) : ((PropertyInfo)member).GetValue(element, null)
                    }
                );

            foreach (var memberReflection in memberReflectionList)
            {
                DumpMember(memberReflection.Type, memberReflection.Name, memberReflection.Value);
            }
        }

        private void DumpMember(Type type, string name, object value)
        {
            // The layout follows the declared type, not the runtime value. For example, a member
            // declared as object that holds 5 prints "name: { }" and then "5 (hex 0x5)" on the
            // next, deeper line.
            if (type.IsValueType || type == typeof(string))
            {
                Write($"{name}: {FormatValue(value)}");
            }
            else
            {
                var isEnumerableType = typeof(IEnumerable).IsAssignableFrom(type);
                // A null member of a sequence type prints "name: null", and DumpSubElement then
                // writes another "null" line one level deeper.
                Write($"{name}: {(isEnumerableType ? FormatValue(value) : "{ }")}");

                DumpSubElement(value);
            }
        }

        private void DumpEnumerableElement(IEnumerable enumerableElement)
        {
            var elementCount = 0;
            foreach (var item in enumerableElement)
            {
                // With a cap of 3, items after the third are skipped.
                if (_maximumEnumerableElementsToDump != DefaultMaximumEnumerableElementsToDump
                    && elementCount >= _maximumEnumerableElementsToDump)
                {
                    return;
                }

                // Nested sequences are indented one level under their parent, while other items,
                // objects included, stay at the sequence's own level.
                if (item is IEnumerable && item is not string)
                {
                    DumpSubElement(item);
                }
                else
                {
                    // Проваливаемся в DumElement чтобы не добавлять отступ
                    DumpElement(item);
                }

                elementCount++;
            }
        }

        private void DumpSubElement(object item)
        {
            _currentIndentLevel++;
            DumpElement(item);
            _currentIndentLevel--;
        }

        private void Write(string value)
            => _stringBuilder.AppendLine(new string(' ', _currentIndentLevel * _indentSize) + value);

        private string FormatValue(object o)
        {
            // Integers match only if their type is exactly one of the listed types, because a
            // value type is assignable only from itself. So 255 prints "255 (hex 0xFF)", while
            // sbyte, enums and floating-point values use the invariant case. Sequences show only
            // their item count, found by enumerating them in full, which means a sequence is
            // walked once here and again when its items are dumped.
            return o switch
            {
                null => "null",
                DateTime v => v.ToString(CultureInfo.InvariantCulture),
                string s => string.Format(@"""{0}""", s.ShiftRight(_currentIndentLevel, true)),
                ValueType
                when new[]{ typeof(int), typeof(uint), typeof(short), typeof(ushort), typeof(long), typeof(ulong), typeof(byte)}
                .Any(t => o.GetType().IsAssignableFrom(t))
                    => $"{o} (hex 0x{o:X})",
                ValueType => Convert.ToString(o, CultureInfo.InvariantCulture) ?? "",
                IEnumerable enumerable => "... Count " + enumerable.Cast<object>().Count(),
                _ => "{ }",
            };
        }
    }
}
