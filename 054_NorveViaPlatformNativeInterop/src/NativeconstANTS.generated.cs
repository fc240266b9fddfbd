/*
 * Global static holders for registry paths, the product version, release mode and a location id.
 * Nothing sets them here, so the strings and the Version start out null.
 */
namespace NorveVia.Platform.NativeInterop
{
  public class NativeConstants
  {
    public static System.String ProductDataRegistryPath;
    public static System.String ProductRegistryPath;
    public static System.String CurrentUserProductSettingsSubkey;
    public static System.String VerProductRegistryPath;
    public static System.String ProductSettingsRegistryPath;
    public static System.String ProductEnvironmentRegistryPath;
    public static System.String ProductRegistryKey;
    public static System.Version CurrentProductVersion;

    /// <summary>
    /// Stays false until assigned.
    /// </summary>
    public static System.Boolean IsReleaseMode;

    public static System.String OptimalLocationId;
  }
}
