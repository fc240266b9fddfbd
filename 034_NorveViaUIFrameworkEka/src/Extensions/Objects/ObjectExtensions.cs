using System;
using System.Linq;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.Eka.Extensions.Objects
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Deep, field-by-field comparison. Listed members are skipped at any depth, and visited
        /// pairs stop cycles in object graphs.
        /// </summary>
        public static bool StructuralEquals(this object objX, object objY, params System.Linq.Expressions.Expression<Func<object>>[] excludedMembers)
        {
            var visited = new System.Collections.Generic.HashSet<(object, object)>();
            var excludedFields = convertToFields(excludedMembers);
            return objX.StructuralEqualsImpl(objY, visited, excludedFields);
        }

        private static bool StructuralEqualsImpl(this object objX, object objY, System.Collections.Generic.HashSet<(object, object)> visited, System.Reflection.FieldInfo[] excludedFields)
        {
            // object.Equals covers the same reference, both null, and types with their own Equals
            // before any reflection is done.
            if (Equals(objX, objY))
                return true;

            if (objX is null || objY is null)
                return false;

            var typeX = objX.GetType();
            var typeY = objY.GetType();
            if (typeX != typeY)
                return false;

            // Primitives that failed Equals above really differ, so no field walk is needed.
            if (typeX.IsPrimitive) 
                return false;

            // optimization: We don't want to compare native structs.
            // First, we will do not compare same memory pointers at least.
            // When create pointers from different memory place – we catch its by that check.
            // Second: structures, which come from native, can have Reserve and unclear data, that needs for pointers to calculations.
            // We dont need check this reserv data to define objects as identical according to our structure meaning.
            // That's the reason to use another approach – structure is identical are identical by identical reference – no need to check its fields.
            // But we cannot verify if pointer points to memory place or shared between structures with another type 
            //(where fields is not reserved and characterize the data and there is some cost to check its). 
            // That's why we must clarify situation per type, but not per some special type property.
            if (objX is Eka.NativeStructs.IEkaStruct || objX is Eka.NativeStructs.IUnknownStruct)
                return false;

            // Tuples implement IComparable but are left to the field walk so that their elements
            // are compared structurally.
            if (objX is System.IComparable s1 && !(objX is System.Runtime.CompilerServices.ITuple))
                return s1.CompareTo(objY) == 0;

            // A pair already on the path is treated as equal; this ends cycles, and any real
            // difference will show up at the place where the pair was first visited.
            if (visited != null && !visited.Add((objX, objY)))
                return true; // The object has been already checked and it is considered as equal to the other one.

            // Sequences are compared element by element in order and must have the same length; if
            // they match, the comparison returns here and the fields are never walked.
            if (objX is System.Collections.IEnumerable a1 && objY is System.Collections.IEnumerable a2)
            {
                var e1 = a1.GetEnumerator();
                var e2 = a2.GetEnumerator();
                try
                {
                    while (true)
                    {
                        var move1 = e1.MoveNext();
                        var move2 = e2.MoveNext();
                        if (!move1 && !move2) return true;
                        if (!move1 || !move2) return false;
                        if (!e1.Current.StructuralEqualsImpl(e2.Current, visited, excludedFields))
                            return false;
                    }
                }
                finally
                {
                    (e1 as IDisposable)?.Dispose();
                    (e2 as IDisposable)?.Dispose();
                }
            }

            // Walks the base types too, because DeclaredOnly returns only the fields declared on
            // each exact level, including private ones.
            for (var type = typeX; type != null; type = type.BaseType)
            {
#pragma warning disable IDE0007 // Use implicit type
                var fields = type.GetFields(System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.DeclaredOnly);
#pragma warning restore IDE0007 // Use implicit type

                foreach (var field in fields)
                {
                    // Exclusions match by FieldInfo identity, so a skipped field is skipped
                    // wherever its declaring type shows up in the graph.
                    if (!System.Linq.Enumerable.Contains(excludedFields, field))
                    {
                        if (!field.GetValue(objX).StructuralEqualsImpl(field.GetValue(objY), visited, excludedFields))
                            return false;
                    }
                }
            }
            return true;
        }

        private static System.Reflection.FieldInfo[] convertToFields(System.Linq.Expressions.Expression<Func<object>>[] excludedAutoPropertiesOrFields)    
        {
            return excludedAutoPropertiesOrFields
                .Select(exp => 
                {
                    var body = exp.Body;
                    var upCast = body as System.Linq.Expressions.UnaryExpression; // this is chain convert

                    // A value-type member in an Expression<Func<object>> is wrapped in a Convert
                    // node, which is peeled off to reach the member access.
                    var expression = upCast is not null && upCast.NodeType == System.Linq.Expressions.ExpressionType.Convert
                        ? upCast.Operand
                        : body;

                    var member = expression.EnsureIsInstanceOfType<System.Linq.Expressions.MemberExpression>().Member;
                    if (member is System.Reflection.PropertyInfo propInfo)
                    {
                        var declaringType = propInfo.DeclaringType.EnsureIsNotNull();
#pragma warning disable IDE0007 // Use implicit type
                            // Only auto-properties can be excluded: their compiler-made backing
                            // field is looked up by name, and any other property fails the guard
                            // below.
                            var backingField = "<" + propInfo.Name + ">k__BackingField";
#pragma warning restore IDE0007 // Use implicit type
                            var fieldInfo = declaringType.GetField(backingField, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                            return fieldInfo.EnsureIsNotNull();
                    }
                    return member.EnsureIsInstanceOfType<System.Reflection.FieldInfo>();
                })
                .ToArray();
        }
    }
}
