/*
 * Extension methods that edit a list of TrustedApplicationSettings keyed by file path and turn its
 * entries into TrustedApplication objects. Path matching in single-path removal and in Add is
 * ordinal, so paths that differ only in letter case count as different entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kis.UI.Services.Settings.TrustedApplications;

public static class ApplicationExclusionsExtensions
{
  /// <summary>
  /// Removes every entry with this path, not only the first, and returns true when at least one was
  /// removed.
  /// </summary>
  public static bool Remove(this IList<TrustedApplicationSettings> applicationExclusions, string appPath)
  {
    Guard.ArgumentIsNotNull(applicationExclusions, null, "applicationExclusions");
    Guard.ArgumentIsNotNullOrEmpty(appPath, "appPath must not be null or empty", "appPath");
    Func<TrustedApplicationSettings, bool> matchesPath = (TrustedApplicationSettings app) => string.Equals(app.FilePath, appPath, StringComparison.Ordinal);
    return applicationExclusions.SafeRemoveAll(matchesPath) > 0;
  }
  public static bool Remove(this IList<TrustedApplicationSettings> applicationExclusions, ISet<string> appPaths)
  {
    Guard.ArgumentIsNotNull(applicationExclusions, null, "applicationExclusions");
    Guard.ArgumentIsNotNull(appPaths, null, "appPaths");
    // Matching here follows the set's own comparer, which may differ from the ordinal comparison
    // used by the single-path overload.
    Func<TrustedApplicationSettings, bool> matchesPath = (TrustedApplicationSettings app) => appPaths.Contains(app.FilePath);
    return applicationExclusions.SafeRemoveAll(matchesPath) > 0;
  }

  public static void Add(this IList<TrustedApplicationSettings> applicationExclusions, TrustedApplication trustedApplication)
  {
    Guard.ArgumentIsNotNull(applicationExclusions, null, "applicationExclusions");
    Guard.ArgumentIsNotNull(trustedApplication, null, "trustedApplication");
    int index;
    // Finds the first entry with the same path; when none matches, index ends equal to Count.
    for (index = 0; index < applicationExclusions.Count; index++)
    {
      TrustedApplicationSettings trustedApplicationSettings = applicationExclusions[index];
      if (string.Equals(trustedApplicationSettings.FilePath, trustedApplication.ApplicationPath, StringComparison.Ordinal))
      {
        break;
      }
    }
    // Replacing at the found index keeps the entry's position; only the first match is replaced,
    // so later entries with the same path remain.
    if (applicationExclusions.Count == index)
    {
      applicationExclusions.Add(trustedApplication.ToApplicationExclusions());
    }
    else
    {
      applicationExclusions[index] = trustedApplication.ToApplicationExclusions();
    }
  }

  public static List<TrustedApplication> GetTrustedApplications(this IList<TrustedApplicationSettings> applicationExclusions, IApplicationInfoProvider appInfoProvider)
  {
    Guard.ArgumentIsNotNull(applicationExclusions, null, "applicationExclusions");
    Guard.ArgumentIsNotNull(appInfoProvider, null, "appInfoProvider");
    // Each entry is wrapped with the same info provider, and the list's order is kept.
    Func<TrustedApplicationSettings, TrustedApplication> selector = (TrustedApplicationSettings app) => new TrustedApplication(app, appInfoProvider);
    return (from app in applicationExclusions
            select selector(app)).ToList();
  }

  /// <summary>
  /// An entry has a hash when ImageHash holds at least one element; HasNotHash is the exact
  /// negation.
  /// </summary>
  public static bool HasHash(this TrustedApplicationSettings trustedApp) => trustedApp.ImageHash.Count > 0;

  public static bool HasNotHash(this TrustedApplicationSettings trustedApp) => !trustedApp.HasHash();
}
