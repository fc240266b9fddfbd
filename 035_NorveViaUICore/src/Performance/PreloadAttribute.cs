using NorveVia.UI.Framework.Guards;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace NorveVia.UI.Core.Performance {
	/// <summary>
	/// Allowed on classes only, at most once per class, and not inherited by subclasses.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
  public sealed class PreloadAttribute : Attribute {
    public PreloadAttribute(params string[] regionNames) {
      Guard.ArgumentIsNotNull(regionNames, nameof(regionNames));
      // An empty argument list, such as [Preload] with no names, fails this assertion.
      Guard.Assert(regionNames.Any(), "regionNames is empty", "regionNames.Any()");

      // ToList copies the names, so later changes to the caller's array do not show through
      // RegionNames.
      RegionNames = new ReadOnlyCollection<string>(regionNames.ToList());
    }
    public ReadOnlyCollection<string> RegionNames { get; private set; }
  }
}
