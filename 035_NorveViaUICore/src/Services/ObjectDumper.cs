/*
 * Renders objects as indented multi-line text for debugging. The public Dump creates a fresh
 * ObjectDumper per call, and its recursive DumpElement updates that instance's depth counter,
 * indent level, visited set and StringBuilder as it descends. Objects print a type header followed
 * by their public fields and readable properties. Enumerables print their items, while cycles and
 * the depth limit print marker lines. ShallowDump is separate: it lists only selected kinds of
 * property, one level deep.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Framework.Extensions.Exceptions;
using NorveVia.UI.Framework.Extensions.Shared;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Services;

public sealed class ObjectDumper
{
    public const string CircularReferenceMarker = "[circular reference]";
    public const string MaxLogDepthIsExceededMarker = "[max log depth is exceeded]";
    /// <summary>
    /// Two spaces per indent level, and -1 means enumerables are dumped without an item limit.
    /// </summary>
    private const int DefaultIdentSize = 2;
    private const int DefaultMaximumEnumerableElementsToDump = -1;

    /// <summary>
    /// Depth counts the DumpElement calls currently open and is checked against _maxDepthLevel; the
    /// indent level moves separately and only controls leading spaces.
    /// </summary>
    private int _currentDepthLevel = 0;
    private int _currentIndentLevel;
    private readonly int _indentSize;
    private readonly int _maximumEnumerableElementsToDump;
    private readonly int _maxDepthLevel;
    /// <summary>
    /// Holds only the objects on the current path, since each is removed after it is dumped; an
    /// object reachable twice from siblings is printed twice, and only a true cycle gets
    /// CircularReferenceMarker.
    /// </summary>
    private readonly HashSet<object> _visitedElements = [];
    private readonly StringBuilder _stringBuilder;

    private ObjectDumper(int indentSize, int maximumEnumerableElementsToDump = DefaultMaximumEnumerableElementsToDump, int startIndentLevel = 0, int maxDepthLevel = -1)
    {
        Guard.Argument(indentSize >= 0);
        _currentIndentLevel = startIndentLevel;
        _indentSize = indentSize;
        _maximumEnumerableElementsToDump = maximumEnumerableElementsToDump;
        _maxDepthLevel = maxDepthLevel;
        _stringBuilder = new StringBuilder();
    }

    /// <summary>
    /// Build properties dump for obj
    /// </summary>
    /// <param name="obj">The object</param>
    /// <param name="whatToDump">What to dump, by default dumps all properties</param>
    /// <param name="objExpression">Argument</param>
    /// <returns>Dump of object properties</returns>
    public static string ShallowDump(object obj, TypeKind whatToDump = TypeKind.All, [CallerArgumentExpression(nameof(obj))] string objExpression = null)
    {
        // The header names the caller's argument text, filled in by CallerArgumentExpression;
        // ShallowDump(settings) starts with "Property of settings:".
        var resultBuilder = new StringBuilder();
        resultBuilder.Append($"Property of {objExpression}:");
        resultBuilder.Append(Environment.NewLine);

        var objType = obj.GetType();
        var indentString = new string(' ', 4);
        // Public properties are taken in name order, skipping indexers, special-name properties
        // and properties without a getter.
        foreach (var propertyInfo in objType.GetProperties().OrderBy(x => x.Name))
        {
            if (propertyInfo.GetIndexParameters().Length != 0 || propertyInfo.IsSpecialName || !propertyInfo.CanRead)
            {
                continue;
            }

            var propertyType = propertyInfo.PropertyType;
            var propertyTypeCode = Type.GetTypeCode(propertyType);

            // Numeric covers every primitive except bool, so char and double count too, plus any
            // type whose name is DigitCounter.
            var dumpProperty =
                whatToDump.HasFlags(TypeKind.Bool) && propertyTypeCode == TypeCode.Boolean ||
                whatToDump.HasFlags(TypeKind.Enum) && propertyType.IsEnum ||
                whatToDump.HasFlags(TypeKind.String) && propertyTypeCode == TypeCode.String ||
                whatToDump.HasFlags(TypeKind.Numeric) && (propertyType.IsPrimitive && propertyTypeCode != TypeCode.Boolean || propertyType.Name == "DigitCounter");

            if (!dumpProperty)
            {
                continue;
            }

            try
            {
                var value = propertyInfo.GetValue(obj, null);
                // The enum arm must come before the integer range because Type.GetTypeCode reports
                // an enum's underlying code. Int16 to UInt64 also get hex, so 255 becomes "255
                // 0xFF", while Byte and SByte fall through to the plain form.
                string formattedValue = propertyTypeCode switch
                {
                    TypeCode.DBNull => "<<null>>",
                    TypeCode.Boolean => ((bool) value) ? "true" : "false",
                    TypeCode.String => "[" + value + "]",
                    _ when propertyType.IsEnum => propertyType.Name + "." + value,
                    >= TypeCode.Int16 and <= TypeCode.UInt64 => $"{Convert.ToString(value, CultureInfo.InvariantCulture)} 0x{value:X}",
                    _ => Convert.ToString(value, CultureInfo.InvariantCulture)
                };

                resultBuilder.AppendLine($"{indentString}{propertyInfo.Name} = {formattedValue}");
            }
            catch (Exception ex)
            {
                // A failing getter is reported inline and the loop continues;
                // PropertyInfo.GetValue wraps getter exceptions, so the name shown is
                // TargetInvocationException.
                resultBuilder.AppendLine($"{indentString}{propertyInfo.Name} = <<{ex.GetType().Name}: {ex.Message}>>");
            }
        }

        return resultBuilder.ToString();
    }

    /// <summary>
    /// For debugging purposes
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="startIndentLevel">The start indent level.</param>
    /// <returns>dump of object</returns>
    public static string Dump(object element, int startIndentLevel = 0, int maxDepthLevel = -1)
    {
        return Dump(element, DefaultMaximumEnumerableElementsToDump, DefaultIdentSize, startIndentLevel, maxDepthLevel);
    }

    /// <summary>
    /// For debugging and test purposes
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="maximumEnumerableElementsToDump">Limits number of dumped elements in enumeration. Use -1 for no limit.</param>
    /// <param name="indentSize">Use 2 by default for prettified dump elements on separate lines with 2 space indentation.</param>
    /// <param name="startIndentLevel">Use 0 by default for not indented string, use >=0 as for string indentation level.</param>
    /// <param name="maxDepthLevel">Use -1 by default for no any recursion limitation. Use >= 0 as for n- recursion limitation.</param>
    /// <returns>dump of object</returns>
    private static string Dump(object element, int maximumEnumerableElementsToDump, int indentSize,
        int startIndentLevel, int maxDepthLevel)
    {
        // Any exception during the dump is passed to TraceExceptionSuppressed and the caller gets
        // an empty string, so one throwing getter discards the whole dump.
        try
        {
            var instance = new ObjectDumper(indentSize, maximumEnumerableElementsToDump, startIndentLevel, maxDepthLevel);
            return instance.DumpElement(element);
        }
        catch (Exception ex)
        {
            ex.TraceExceptionSuppressed();
            return string.Empty;
        }
    }

    /// <summary>
    /// Every nested call appends to the shared builder and returns its full text; only the
    /// outermost caller uses the return value.
    /// </summary>
    private string DumpElement(object element)
    {
        if (TryIncreaseDepthLevel())
        {
            if (TryAddElementToVisited(element))
            {
                // Null, value types and strings are leaves, written on one line through
                // FormatValue.
                if (element == null || element is ValueType || element is string)
                {
                    Write(FormatValue(element));
                }
                else
                {
                    var elementType = element.GetType();

                    // Non-enumerables get a "(TypeName)" header, and their members go one indent
                    // deeper. With indent 2, an object Foo whose only member is int X = 5 gives
                    // "(Foo)" and then "  X: 5 (hex 0x5)".
                    if (!typeof(IEnumerable).IsAssignableFrom(elementType))
                    {
                        Write($"({elementType})");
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

                    if (!typeof(IEnumerable).IsAssignableFrom(elementType))
                    {
                        _currentIndentLevel--;
                    }
                }

                // Removing the element after dumping it lets later siblings that reference the
                // same object be dumped in full.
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
        // Null is never tracked, so repeated nulls never count as circular.
        return element == null || _visitedElements.Add(element);
    }

    private void DecreaseDepthLevel()
    {
        _currentDepthLevel--;
    }

    private bool TryIncreaseDepthLevel()
    {
        // A negative limit means unlimited. With a limit of 1, the root takes depth 1, every child
        // call fails the test, and the child is written as MaxLogDepthIsExceededMarker.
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
            return;
        }

        var type = element.GetType();
        // An Option<> whose HasValue is false prints "no value" instead of its members.
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Option<>))
        {
            var hasValueProp = element.GetType().GetProperty("HasValue");
            var hasValue = (bool)Guard.EnsureArgumentIsNotNull(Guard.EnsureArgumentIsNotNull(hasValueProp).GetValue(element, null));
            if (!hasValue)
            {
                Write("no value");
                return;
            }
        }

        // Takes public instance fields and readable non-indexer properties; values are read lazily
        // as the foreach runs, so a throwing getter aborts the whole dump.
        var members = element.GetType().GetMembers(BindingFlags.Instance | BindingFlags.Public);
        var members1 = members
            .Where(member => member.MemberType == MemberTypes.Field || member is PropertyInfo { CanRead: true } property && property.GetIndexParameters().Length == 0);

        var members2 = members1
            .Select(member => new
                { Type = member.MemberType == MemberTypes.Field ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType,
                    Name = member.Name, Value = member.MemberType == MemberTypes.Field ? ((FieldInfo)member).GetValue(element) : ((PropertyInfo)member).GetValue(element, null) });

        foreach (var arg in members2)
        {
            DumpMember(arg.Type, arg.Name, arg.Value);
        }
    }

    private void DumpMember(Type type, string name, object value)
    {
        // The branch follows the declared member type, not the value. A member declared as object
        // that holds 3 writes "name: { }", then "3 (hex 0x3)" on the next line one indent deeper.
        if (type.IsValueType || type == typeof(string))
        {
            Write($"{name}: {FormatValue(value)}");
        }
        else
        {
            var isEnumerable = typeof(IEnumerable).IsAssignableFrom(type);
            Write($"{name}: {(isEnumerable ? FormatValue(value) : "{ }")}");
            DumpSubElement(value);
        }
    }

    private void DumpEnumerableElement(IEnumerable enumerableElement)
    {
        int i = 0;
        foreach (object item in enumerableElement)
        {
            // A limit of 3 on five items writes the first three and then stops, with no line
            // noting the truncation.
            if (_maximumEnumerableElementsToDump != -1 && i >= _maximumEnumerableElementsToDump)
            {
                return;
            }

            // Nested collections other than strings go one indent deeper, because enumerables
            // write no header of their own.
            if (item is IEnumerable && !(item is string))
            {
                DumpSubElement(item);
            }
            else
            {
                DumpElement(item);
            }

            i++;
        }
    }

    private void DumpSubElement(object item)
    {
        _currentIndentLevel++;
        DumpElement(item);
        _currentIndentLevel--;
    }

    private void Write(string value)
    {
        // Each Write adds one line prefixed with indent level times indent size spaces, for
        // example 4 spaces at level 2 with size 2.
        _stringBuilder.AppendLine(new string(' ', _currentIndentLevel * _indentSize) + value);
    }

    private string FormatValue(object o)
    {
        if (o == null)
        {
            return "null";
        }

        if (o is DateTime time)
        {
            return time.ToString(CultureInfo.InvariantCulture);
        }

        if (o is string str)
        {
            // The string passes through ShiftRight with the current indent level before it is
            // quoted.
            return $"\"{str.ShiftRight(_currentIndentLevel, true)}\"";
        }

        if (o is ValueType)
        {
            // Values of these exact integer types also get hex, so 255 becomes "255 (hex 0xFF)".
            // Enums, bool and floating types use only the invariant-culture text.
            var types = new[] { typeof(int), typeof(uint), typeof(short), typeof(ushort), typeof(long), typeof(ulong), typeof(byte) };
            return types.Any(t => o.GetType().IsAssignableFrom(t))
                ? $"{o} (hex 0x{o:X})"
                : Convert.ToString(o, CultureInfo.InvariantCulture) ?? "";
        }

        if (o is IEnumerable enumerable)
        {
            // The count comes from enumerating every item, so a collection dumped as a member is
            // enumerated once here and again by DumpSubElement.
            return "... Count " + enumerable.Cast<object>().Count();
        }

        return "{ }";
    }
}
