/*
 * Builds display strings from an application's module version info, falling back to the
 * executable's file name when version fields are empty.
 */
using System.IO;

using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.ApplicationControl
{
  public static class ApplicationInfoExtension
  {
    public static string GetApplicationName(this ApplicationInfo applicationInfo)
    {
      Guard.ArgumentIsNotNull(applicationInfo);

      // Example: Description "" and Product "" with module path "C:\x\app.exe" leads through
      // GetProductName to "app.exe".
      return string.IsNullOrEmpty(applicationInfo.ExecModuleInfo.VersionInfo.Description) ? applicationInfo.GetProductName() : applicationInfo.ExecModuleInfo.VersionInfo.Description;
    }

    public static string GetProductName(this ApplicationInfo applicationInfo)
    {
      Guard.ArgumentIsNotNull(applicationInfo);

      return string.IsNullOrEmpty(applicationInfo.ExecModuleInfo.VersionInfo.Product) ? Path.GetFileName(applicationInfo.ExecModuleInfo.Path) : applicationInfo.ExecModuleInfo.VersionInfo.Product;
    }

    public static string GetDescription(this ApplicationInfo applicationInfo)
    {
      var versionInfo = Guard.EnsureArgumentIsNotNull(applicationInfo).ExecModuleInfo.VersionInfo;
      // Description is used only when both Product and Description are non-empty; if either is
      // empty, the executable's file name is returned instead.
      return versionInfo.Product.IsNotNullOrEmpty() && versionInfo.Description.IsNotNullOrEmpty() ? versionInfo.Description : Path.GetFileName(applicationInfo.ExecModuleInfo.Path);
    }

    public static bool IsStartup(this ApplicationInfo applicationInfo)
    {
      // Unlike the other methods here, this one applies no null guard to applicationInfo.
      return applicationInfo.StartupModeProperty == ApplicationInfo.StartupMode.AppUi_SM_Startup;
    }

    public static string GetVendorName(this ApplicationInfo applicationInfo)
    {
      Guard.ArgumentIsNotNull(applicationInfo);

      // Returned as stored, with no fallback, so it may be empty.
      return applicationInfo.ExecModuleInfo.VersionInfo.Vendor;
    }
  }
}
