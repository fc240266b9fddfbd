/*
 * Builds the localized label for a tab that lists a drive's volumes. Both Convert overloads go
 * through ConvertVolumes, which returns a LocExtension in the HardDriveHealthMonitor scope. With
 * no volumes it returns the empty-list key; otherwise it returns the volumes-tab key, whose
 * Volumes parameter holds a comma-separated list. Each named volume gets its own entry, and all
 * unnamed volumes collapse into one entry appended last. The public string overload resolves the
 * extension to a constant string, while the override returns the extension itself.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using NorveVia.Kis.UI.HardDriveHealthMonitor.ViewModel;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.Kis.UI.HardDriveHealthMonitor.Converters
{
  [UsedImplicitly]
  public sealed class HardDriveVolumeConverter : ResourceConverterExtension
  {
    public const string ManyUnnamedVolumesTabItemLabelLocalizationKey = "ManyUnnamedVolumesTabItemLabel";
    public const string OneUnnamedVolumeTabItemLabellLocalizationKey = "OneUnnamedVolumeTabItemLabel";
    public const string VolumesTabLabelLocalizationKey = "VolumesTabLabel";
    public const string EmptyVolumesTabLabelLocalizationKey = "EmptyVolumesTabLabel";

    private const string LocalizationScope = "HardDriveHealthMonitor";
    private const string VolumesTabLabelLocalizationParameterName = "Volumes";


    public string Convert(IEnumerable<HardDriveVolume> volumes)
    {
      return ConvertVolumes(volumes).ProvideConstantStringValue();
    }

    protected override object Convert(object key)
    {
      // A key that is not a volume sequence becomes null here and then fails the null guard in
      // ConvertVolumes.
      var target = key as IEnumerable<HardDriveVolume>;
      return ConvertVolumes(target);
    }


    private LocExtension ConvertVolumes(IEnumerable<HardDriveVolume> volumes)
    {
      Guard.ArgumentIsNotNull(volumes, null, nameof(volumes));

      if (volumes.None())
        return GetLocForResource(EmptyVolumesTabLabelLocalizationKey);

      var volumesLabel = new List<string>();
      uint unnamedVolumesCount = 0;

      foreach (var hardDiskVolume in volumes)
      {
        if (hardDiskVolume.HasName)
        {
          var volume = ConvertVolume(hardDiskVolume);
          volumesLabel.Add(volume);
          continue;
        }

        unnamedVolumesCount++;
      }

      // Unnamed volumes are counted rather than listed. For example, two named and three unnamed
      // volumes give three entries: both names, then the many-unnamed label. Zero unnamed volumes
      // add nothing.
      if (unnamedVolumesCount == 1)
        volumesLabel.Add(GetConstantStringLocValueForResource(OneUnnamedVolumeTabItemLabellLocalizationKey));
      else if (unnamedVolumesCount > 1)
        volumesLabel.Add(GetConstantStringLocValueForResource(ManyUnnamedVolumesTabItemLabelLocalizationKey));

      var allVolumesString = string.Join(", ", volumesLabel);

      var paramValues = new Dictionary<string, string>()
      {
        { VolumesTabLabelLocalizationParameterName, allVolumesString},
      };

      return GetLocForResourceWithParams(VolumesTabLabelLocalizationKey, paramValues);
    }

    private string ConvertVolume(HardDriveVolume hardDiskVolume)
    {
      // Mount points C: and D: become "(C:, D:)", which is then passed through
      // CreateLeftToRightString for left-to-right display.
      var mountPointsString = "(" + string.Join(", ", hardDiskVolume.MountPoints) + ")";
      var mountPointsStringAsLeftToRight = mountPointsString.CreateLeftToRightString();

      // A label plus mapped mount points gives "Label (mounts)", and a label alone drops the mount
      // points. With no label, only the parenthesized mount points are returned, which is "()" if
      // there are none.
      if (hardDiskVolume.HasLabel && hardDiskVolume.IsMapped)
        return $"{hardDiskVolume.Label} {mountPointsStringAsLeftToRight}".CreateLeftToRightString();

      if (hardDiskVolume.HasLabel)
        return hardDiskVolume.Label;

      return mountPointsStringAsLeftToRight;
    }

    /// <summary>
    /// The key is resolved to plain text at once, because these entries are joined into another
    /// resource's parameter rather than used on their own.
    /// </summary>
    private string GetConstantStringLocValueForResource(string resourceKey)
    {
      var loc = GetLocForResource(resourceKey);
      return loc.ProvideConstantStringValue();
    }

    private LocExtension GetLocForResource(string resourceKey)
    {
      return new LocExtension(resourceKey, LocalizationScope);
    }

    private LocExtension GetLocForResourceWithParams(string resourceKey, Dictionary<string, string> paramValues)
    {
      var loc = new LocExtension(resourceKey, LocalizationScope);
      // The parameter collection is attached after construction, carrying the joined list under
      // the Volumes name.
      loc.Params = new LocParameterCollection(paramValues);
      return loc;
    }
  }
}
