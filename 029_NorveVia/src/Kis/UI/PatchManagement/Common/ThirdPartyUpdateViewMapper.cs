/*
 * Checks whether a given view type is exactly one of two specific view classes; the checks use
 * type equality, so derived types do not match.
 */
namespace NorveVia.Kis.UI.PatchManagement.Common
{
  using System;
  using NorveVia.Kis.UI.PatchManagement.UpdateList.View;
  using NorveVia.Kis.UI.PerformanceTools.View;

  internal static class ThirdPartyUpdateViewMapper
  {
    public static bool IsPatchManagementListView(Type type)
    {
      return type == typeof(ThirdPartyUpdateListView);
    }

    public static bool IsThirdPartyUpdateScanView(Type type)
    {
      return type == typeof(PerformancePage);
    }
  }
}
