/*
 * Reads property values from objects by reflection and turns an object's properties into a
 * name-keyed dictionary. Property paths are dotted, such as "Address.City", and are followed one
 * public property at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using System.Windows;

namespace NorveVia.UI.Core.Reflection
{
  public static class ReflectionHelper
  {
    private const char PropertyPathPartsDelimiter = '.';

    public static object GetPropertyValue( object item, PropertyPath propPath )
    {
      Guard.ArgumentIsNotNull( item );
      Guard.ArgumentIsNotNull( propPath );
      return GetPropertyValue( item, propPath.Path );
    }

    /// <summary>
    /// Walks the path left to right: for "A.B" it reads A on obj, then B on that result. A null
    /// intermediate value ends the walk with null. A segment that is not a property of the current
    /// runtime type throws InvalidOperationException.
    /// </summary>
    public static object GetPropertyValue( object obj, string path )
    {
      Guard.ArgumentIsNotNull( obj );
      Guard.ArgumentIsNotNull( path );

      object value = obj;
      string[] pathParts = path.Split( PropertyPathPartsDelimiter );
      foreach (var pathPart in pathParts)
      {
        if (value == null)
          return null;

        // The lookup uses the runtime type, so properties declared only on a derived type are
        // still found.
        var propInfo = value.GetType().GetProperty( pathPart );
        if (propInfo == null)
        {
          throw new InvalidOperationException( string.Format( "Unable to get part '{0}' in property path '{1}'", pathPart, path) );
        }

        value = propInfo.GetValue( value, null );
      }
      return value;
    }

    public static T GetPropertyValue<T>( object obj, string path )
    {
      Guard.ArgumentIsNotNull( obj );
      Guard.ArgumentIsNotNull( path );

      var value = GetPropertyValue( obj, path );
      // A null value becomes default(T), for example 0 for int. A non-null value of another type
      // fails the cast.
      return value != null ? (T)value : default(T);
    }

    public static Dictionary<string, T> CreateParameters<T>( object parameter )
    {
      // Keys compare case-insensitively, so "Name" and "name" address the same entry, and two
      // properties differing only in case make ToDictionary throw. Each value must cast to T.
      return System.ComponentModel.TypeDescriptor.GetProperties( parameter )
                                                 .Cast<System.ComponentModel.PropertyDescriptor>()
                                                 .ToDictionary( property => property.Name,
                                                                property => (T)property.GetValue( parameter ),
                                                                StringComparer.InvariantCultureIgnoreCase );
    }
  }

}
