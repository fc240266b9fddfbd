/*
 * Reflection helpers that get the element type of a collection, a matching generic base class, or
 * the value type of an Option. Each returns null rather than throwing when the type lacks the
 * requested shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Reflection
{
  public static class TypeExtensions
  {
    private static readonly Type EnumerableGenericTypeDefinition = typeof( IEnumerable<> );

    /// <summary>
    /// The element type is chosen in order: the array element type, then the argument of the first
    /// IEnumerable&lt;T&gt; interface, then the type's own first generic argument. List&lt;int&gt;
    /// yields int through its interface. IEnumerable&lt;int&gt; itself is not among its own
    /// GetInterfaces results, so it falls through to the generic-argument rule, which also gives
    /// int.
    /// </summary>
    public static Type GetEnumerationType( this Type type )
    {
      Guard.ArgumentIsNotNull(type);
      if (type.IsArray)
        return type.GetElementType();

      Type enumerationType = type.GetInterfaces()
        .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == EnumerableGenericTypeDefinition)
        .Select(t => t.GetGenericArguments().First())
        .FirstOrDefault();
      if (enumerationType != null)
        return enumerationType;


      if (type.IsGenericType)
        return type.GetGenericArguments()
          .FirstOrDefault();

      return null;
    }

    /// <summary>
    /// Climbs the base-class chain, starting with type itself, until it reaches a constructed
    /// generic whose definition matches. A class deriving from Collection&lt;string&gt; returns
    /// Collection&lt;string&gt; for typeof(Collection&lt;&gt;). Interfaces are never examined.
    /// </summary>
    public static Type GetGenericTypeDefinition( this Type type, Type baseGenericDefinitionType )
    {
      while ((type != null))
      {
        if (type.IsGenericType && (type.GetGenericTypeDefinition() == baseGenericDefinitionType))
        {
          return type;
        }
        type = type.BaseType;
      }

      return null;
    }

    public static Type GetOptionType( this Type type )
    {
      Guard.ArgumentIsNotNull( type );

      // Matches only Option<T> itself, not types derived from it.
      if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof( Option<> ))
      {
        return type.GetGenericArguments()[0];
      }

      return null;
    }
  }
}
