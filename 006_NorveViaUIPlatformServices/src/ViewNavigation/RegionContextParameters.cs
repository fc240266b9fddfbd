/*
 * Collects key/value pairs under a validated region name into a dictionary of the shape that
 * region Context assignment in navigation takes. Add returns the same instance, so calls can be
 * chained.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{
  using NorveVia.UI.Framework.Guards;
  using System.Collections.Generic;

  /// <summary>
  /// Класс для удобной передачи данных для <see cref="Prism.Regions.RegionContext.ContextParameters"/>
  /// </summary>
  public class RegionContextParameters
    {
    public RegionContextParameters( string regionName, string key, string value ) : this( regionName )
      {
      Guard.IsNotNullOrEmpty( key, nameof( key ), nameof( key ) );

      // Dictionary.Add throws on a duplicate key, while a null value is stored as is.
      Add( key, value );
      }

    public Dictionary<string, object> ContextParameters { get; } = new Dictionary<string, object>();

    public RegionContextParameters( string regionName )
      {
      Guard.ArgumentIsNotNullOrWhiteSpace( regionName );

      RegionName = regionName;
      }

    public string RegionName { get; private set; }

    public RegionContextParameters Add( string key, object value )
      {
      ContextParameters.Add( key, value );

      return this;
      }
    }
  }
