/*
 * Extends trusted-application exclusion settings with `IsAdmin` and `IsEditable` flags, and can be
 * built as a copy of an existing settings item. Both constructors set `IsAdmin` to false and
 * `IsEditable` to true. Two instances count as equal when their `AppId` and `FilePath` match,
 * whatever their exclusion flags, comment or hashes.
 */
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.UI.Framework.Extensions.Collections;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    public class TrustedApplicationUnitedSettings : TrustedApplicationSettings, System.IEquatable<TrustedApplicationUnitedSettings>
    {
        public TrustedApplicationUnitedSettings(TrustedApplicationSettings item)
        {
            AppId = item.AppId;
            FilePath = item.FilePath;
            ExcludeOpenFiles = item.ExcludeOpenFiles;
            ExcludeBehavior = item.ExcludeBehavior;
            ExcludeXDRTelemetry = item.ExcludeXDRTelemetry;
            ExcludeConsoleInputMonitoring = item.ExcludeConsoleInputMonitoring;
            ExcludeFileIntegrityMonitoring = item.ExcludeFileIntegrityMonitoring;
            ExcludeRegistryIntegrityMonitoring = item.ExcludeRegistryIntegrityMonitoring;
            ExcludeHipsNoInherit = item.ExcludeHipsNoInherit;
            ExcludeChildsBehavior = item.ExcludeChildsBehavior;
            ExcludeChildsBehaviorRecursive = item.ExcludeChildsBehaviorRecursive;
            ExcludeSelfProt = item.ExcludeSelfProt;
            ExcludeAmsiScan = item.ExcludeAmsiScan;
            ExcludeNet = item.ExcludeNet;

            Enabled = item.Enabled;
            Comment = item.Comment;

            // The host and port collections are copied to lists before clearing. If `ExcludeNet`
            // shares its collections with `item.ExcludeNet`, clearing without the copy would empty
            // both, and the refill would have nothing to add.
            var hosts = item.ExcludeNet.Hosts.ToList();
            var ports = item.ExcludeNet.Ports.ToList();
            ExcludeNet.Hosts.Clear();
            ExcludeNet.Hosts.AddRange(hosts);
            ExcludeNet.Ports.Clear();
            ExcludeNet.Ports.AddRange(ports);

            IsAdmin = false;
            IsEditable = true;
            UserTag = item.UserTag;
            UseProcessFilePath = item.UseProcessFilePath;
            UseProcessFileHash = item.UseProcessFileHash;
            // The hashes are appended to whatever `ImageHash` already holds after base
            // construction, not assigned.
            ImageHash.AddRange(item.ImageHash);
        }

        public TrustedApplicationUnitedSettings()
            : base()
        {
            IsAdmin = false;
            IsEditable = true;
        }

        public bool IsAdmin { get; set; }
        public bool IsEditable { get; set; }

        /// <summary>
        /// Only `AppId` and `FilePath` decide equality, so entries that differ only in exclusion
        /// flags compare as equal.
        /// </summary>
        public bool Equals(TrustedApplicationUnitedSettings other)
        {
            if (other == null) return false;
            if (this == other) return true;
            return AppId == other.AppId && FilePath == other.FilePath;
        }

        public override int GetHashCode()
        {
            // The hash uses the same two fields as `Equals`, so equal instances always produce
            // equal hash codes.
            return AppId.GetHashCode() ^ FilePath.GetHashCode();
        }
    }
}
