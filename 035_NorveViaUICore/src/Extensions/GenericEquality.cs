using System.Collections;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Extensions;

public static class GenericEquality
{
    /// <summary>
    ///     Determines if two objects are compare-able and are considered equal. It will perform a full deep comparison of
    ///     matching property values,
    ///     unless the type or any of it's properties implement <see cref="IComparable" /> (like string & ValueType do).
    ///     Therefore, for example, two objects of different class types will be considered equal as long as all the properties
    ///     of the first one are
    ///     the same as the second one. If any property does not equal the other one, then the objects are not considered
    ///     structurally equal.
    ///     Two objects with the same type but no properties or fields (or all private) would also be considered equal.
    /// </summary>
    /// <param name="objX">The first object to compare.</param>
    /// <param name="objY">The object to compare against the first one.</param>
    /// <param name="excludedAutoPropertiesOrFields">
    ///     Use nameof(Foo.Prop1) when calling the method. This will find the compiler generated FieldInfo
    ///     on type Foo that corresponds to automatically generated property Prop1.
    /// </param>
    /// <returns>
    ///     A value indicating whether the objects are structurally equal.
    /// </returns>
    public static bool StructuralEquals(this object? objX, object? objY, bool preventRecursion=true, params Expression<Func<object>>[] excludedAutoPropertiesOrFields)
    {
        // When preventRecursion is false, a cyclic object graph recurses without bound.
        return StructuralEqualsImpl(objX, objY, preventRecursion? new HashSet<(object X, object Y)>() : null, ConvertToFields(excludedAutoPropertiesOrFields));
    }

    /// <summary>
    ///     Determines whether the specified objects are structurally equal.
    /// </summary>
    /// <param name="objX">The first object.</param>
    /// <param name="objY">The second object.</param>
    /// <param name="visited">
    /// Optional set to avoid infinite recursion in case of circular references.
    /// If not provided, the algorithm will not avoid neither recursion depth nor circular references detections.
    /// But performs ~5% faster than with prevention.
    /// </param>
    /// <returns>
    ///     A value indicating whether the objects are structurally equal.
    /// </returns>
    private static bool StructuralEqualsImpl(this object? objX, object? objY, HashSet<(object X, object Y)>? visited, FieldInfo[] excludedFields)
    {
        // if both are null, or both are same instance, return true.
        if (Equals(objX, objY))
        {
            return true;
        }

        // if one is null, but not both, return false.
        if (objX == null || objY == null)
        {
            return false;
        }

        // compare two items
        var objXType = objX.GetType();
        // Runtime types must match exactly. A derived instance never equals a base instance.
        var objYType = objY.GetType();

        // if they are not the same type, return false.
        if (objXType != objYType)
        {
            return false;
        }

        // primitive values that are not equal,
        // return false (they are not the same value, since that is tested for previously).
        if (objXType.IsPrimitive)
        {
            // Equals has already failed at this point, so primitives of the same type differ.
            return false;
        }

        // don't compare on ControlIndex since it has cycle references
        if (objX is IEkaStruct || objX is IUnknownStruct)
        {
            // These structs always compare unequal, even to a distinct copy with the same content.
            return false;
        }
        
        // if they have a CompareTo, use that and return if they are equal.
        if (objX is IComparable iComparableX && objX is not ITuple)
        {
            // Tuples are compared element-wise through their fields instead of through CompareTo.
            return iComparableX.CompareTo(objY) == 0;
        }

        // at this point we know it's an object, so try to find members via reflection
        if (visited != null)
        {
            // A pair already under comparison is assumed equal. This is what breaks cycles.
            if (!visited.Add((objX, objY)))
            {
                // Already done for this pair, meaning either it's already done, or we are running the same thing in a new thread.
                // It's probably safe to return true to indicate match...
                return true;
            }
        }

        // if both are enumerable, compare each child object in the enumeration.
        if (objX is IEnumerable enumerableX && objY is IEnumerable enumerableY)
        {
            // Order matters, so sequences with the same items in a different order are unequal.
            var enumeratorX = enumerableX.GetEnumerator();
            var enumeratorY = enumerableY.GetEnumerator();

            try
            {
                while (true)
                {
                    var xHasMore = enumeratorX.MoveNext();
                    var yHasMore = enumeratorY.MoveNext();

                    if (!xHasMore && !yHasMore)
                    {
                        break;
                    }

                    if (xHasMore && !yHasMore)
                    {
                        return false;
                    }

                    if (yHasMore && !xHasMore)
                    {
                        return false;
                    }

                    // The lengths must be equal, and each pair of items must be structurally
                    // equal.
                    if (!StructuralEqualsImpl(enumeratorX.Current, enumeratorY.Current, visited, excludedFields))
                    {
                        return false;
                    }
                }
            }
            finally
            {
                if (enumeratorX is IDisposable d)
                {
                    d.Dispose();
                }

                if (enumeratorY is IDisposable dy)
                {
                    dy.Dispose();
                }
            }

            return true;
        }

        // Traverse class hierarchy to get fields perforance deep comparison
        for (Type? type = objXType; type != null; type = type.BaseType!)
        {
            FieldInfo[] membersToCompare = type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // Excluded fields are matched by FieldInfo, so an exclusion applies only to the
            // declaring type's field.
            foreach (var member in membersToCompare.Except(excludedFields))
            {
                object? xChildValue = member.GetValue(objX);
                object? yChildValue = member.GetValue(objY);
                if (!StructuralEqualsImpl(xChildValue, yChildValue, visited, excludedFields))
                {
                    return false;
                }
            }
        }

        return true;
    }

    private static FieldInfo[] ConvertToFields(Expression<Func<object>>[] excludedAutoPropertiesOrFields)
    {
        return excludedAutoPropertiesOrFields.Select(exp =>
        {
            // Value-type members arrive wrapped in a boxing Convert, which is unwrapped here.
            Expression expression = exp.Body is UnaryExpression { NodeType: ExpressionType.Convert } unaryExpression
                ? unaryExpression.Operand
                : exp.Body;

            MemberInfo member = Guard.EnsureIsInstanceOfType<MemberExpression>(expression).Member;

            // An auto-property maps to its compiler-generated backing field. A property without
            // one fails the guard.
            return member is PropertyInfo
                ? Guard.EnsureIsNotNull(Guard.EnsureIsNotNull(member.DeclaringType)
                    .GetField($"<{member.Name}>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance))
                : Guard.EnsureIsInstanceOfType<FieldInfo>(member);
        })
        .ToArray();
    }
}
