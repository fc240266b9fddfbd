/*
 * Wraps one trusted-application settings record as a display item and can turn it back into
 * settings. The constructor copies the exclusion flags, host list and port list from the settings,
 * and asks the application info provider for a display name and vendor, falling back to the file
 * name and a localized "unknown" text. ConvertToSettingsItem rebuilds a settings object from an
 * item. IsCustomized reports whether any exclusion option is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.Kis.UI.Services.Settings.Properties;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Services.Settings.TrustedApplications;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Hashes;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.ApplicationControl;

namespace NorveVia.Kis.UI.Services.Settings.TrustedApplications
{
    /// <summary>
    /// Trusted application presenter/vm item.
    /// </summary>
    public sealed class TrustedApplication
    {
        /// <summary>
        /// Localized fallback vendor text, used both when no application info is found and when the
        /// found vendor name is empty.
        /// </summary>
        private static readonly string _unknownManufactorer = LocalizedResourcesProvider.GetResourceString("UnknownManufactorer", "ThreatsAndExclusionSettings");

        /// <summary>
        /// Same value that Id falls back to when the provider returns no application info.
        /// </summary>
        public const ulong EmptyFilenameApplicationId = 0;
        /// <summary>
        /// Holds the constructor's lookup result, so the identifier is computed on first read of Id
        /// and then reused.
        /// </summary>
        private readonly Lazy<ulong> _idLazy;

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="application">
        /// Trusted application settings, must not be <c>null</c>.
        /// </param>
        /// <param name="applicationInfoProvider">
        /// Application information provider, must not be <c>null</c>.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// If any argument is <c>null</c>.
        /// </exception>
        public TrustedApplication(TrustedApplicationSettings application,
                                  global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.IApplicationInfoProvider applicationInfoProvider)
        {
            Guard.ArgumentIsNotNull(application);
            Guard.ArgumentIsNotNull(applicationInfoProvider);
            // The file path is the provider's lookup key and the source of the fallback name, so
            // an empty path is rejected before any lookup.
            Guard.ArgumentIsNotNullOrEmpty(application.FilePath);

            var appInfo = applicationInfoProvider.TryGetApplicationInfo(application.FilePath);

            // When no info is found, the name falls back to the file name without extension; for
            // example, a path ending in "tools\app.exe" gives "app".
            var appDescription = appInfo
                .Lift(ApplicationInfoExtension.GetDescription)
                .UnwrapOrCreate(() => Path.GetFileNameWithoutExtension(application.FilePath));
            var appVendorName = appInfo
                .Lift(ApplicationInfoExtension.GetVendorName)
                .UnwrapOrCreate(() => _unknownManufactorer);

            // Gives 0 when the lookup found nothing, otherwise the found application's Id widened
            // to ulong.
            _idLazy = new Lazy<ulong>(() => (ulong)(appInfo.HasValue ? appInfo.Value.Id : 0));

            ApplicationPath = application.FilePath;

            // The fallback above covers only a missing lookup result; this check also covers info
            // that exists but carries an empty vendor name.
            if (string.IsNullOrEmpty(appVendorName))
            {
                appVendorName = _unknownManufactorer;
            }

            Manufactor = appVendorName;
            Name = appDescription;

            SkipOpenedFiles = application.ExcludeOpenFiles;
            ExcludeBehavior = application.ExcludeBehavior;
            ExcludeAllTelemetry = application.ExcludeXDRTelemetry;
            ExcludeConsoleInputMonitoring = application.ExcludeConsoleInputMonitoring;
            ExcludeFileIntegrityMonitoring = application.ExcludeFileIntegrityMonitoring;
            ExcludeRegistryIntegrityMonitoring = application.ExcludeRegistryIntegrityMonitoring;
            IgnoreParentApplicationRestrictions = application.ExcludeHipsNoInherit;
            IgnoreChildApplicationActivity = application.ExcludeChildsBehavior;
            IgnoreChildBehaviorRecursive = application.ExcludeChildsBehaviorRecursive;
            AllowInteractWithProductUi = application.ExcludeSelfProt;
            SkipNetworkTrafficScan = application.ExcludeNet.Enabled;
            ExcludeAmsiScan = application.ExcludeAmsiScan;
            // The "only for" flags are derived from whether the host and port lists are non-empty.
            // They are not stored back by ConvertToSettingsItem, because the lists themselves
            // carry that meaning.
            OnlyForSpecifiedIp = application.ExcludeNet.Hosts.Count > 0;
            // The collection expressions build new lists, so later changes to this item's lists do
            // not touch the source settings' collections.
            IpAddresses = [..application.ExcludeNet.Hosts];
            OnlyForSpecifiedPort = application.ExcludeNet.Ports.Count > 0;
            Ports = [..application.ExcludeNet.Ports];
            Enabled = application.Enabled;
            CommentString = application.Comment;
            EncryptedTrafficOnly = application.ExcludeNet.EncryptedTrafficOnly;
            // Stored as an uppercase hex string. An empty hash becomes an empty string, which
            // ConvertToSettingsItem then skips.
            ImageHash = Convert.ToHexString(application.ImageHash.ToArray());
            UseProcessFilePath = application.UseProcessFilePath;
            UseProcessFileHash = application.UseProcessFileHash;
        }

        public TrustedApplicationSettings ToApplicationExclusions() => ConvertToSettingsItem(this);

        /// <summary>
        /// Reading Id the first time runs the deferred conversion of the lookup result.
        /// </summary>
        public ulong Id => _idLazy.Value;

        public string ApplicationPath { get; }
        public bool Enabled { get; }
        public List<IpAddress> IpAddresses { get; }
        public List<uint> Ports { get; }
        public bool EncryptedTrafficOnly { get; }
        /// <summary>
        /// Evaluated again on every read, from the current property values.
        /// </summary>
        public bool IsCustomized => HasAnyNonDefaultSettings();


        public bool SkipOpenedFiles { get; }


        public bool ExcludeBehavior { get; }


        public bool ExcludeAllTelemetry { get; }


        public bool ExcludeConsoleInputMonitoring { get; }


        public bool ExcludeFileIntegrityMonitoring { get; }


        public bool ExcludeRegistryIntegrityMonitoring { get; }


        public bool IgnoreParentApplicationRestrictions { get; }


        public bool IgnoreChildApplicationActivity { get; }


        public bool IgnoreChildBehaviorRecursive { get; }


        public bool AllowInteractWithProductUi { get; }


        public bool ExcludeAmsiScan { get; }

        public bool SkipNetworkTrafficScan { get; }


        public string CommentString { get; }

        public string Manufactor { get; }

        public string Name { get; }
        public bool OnlyForSpecifiedIp { get; }
        public bool OnlyForSpecifiedPort { get; }

        /// <summary>
        /// The only settable property. Neither the constructor nor ConvertToSettingsItem reads or
        /// writes it.
        /// </summary>
        public uint Triggers { get; set; }

        public bool UseProcessFilePath { get; }

        public bool UseProcessFileHash { get; }

        public string ImageHash { get; }

        /// <summary>
        /// Builds a new settings record from the item's values. AppId narrows the ulong Id to uint;
        /// in an unchecked context this keeps only the low 32 bits.
        /// </summary>
        public static TrustedApplicationSettings ConvertToSettingsItem(TrustedApplication item)
        {
            var result = new TrustedApplicationSettings
            {
                AppId = (uint)item.Id,
                FilePath = item.ApplicationPath,
                ExcludeOpenFiles = item.SkipOpenedFiles,
                ExcludeBehavior = item.ExcludeBehavior,
                ExcludeXDRTelemetry = item.ExcludeAllTelemetry,
                ExcludeConsoleInputMonitoring = item.ExcludeConsoleInputMonitoring,
                ExcludeFileIntegrityMonitoring = item.ExcludeFileIntegrityMonitoring,
                ExcludeRegistryIntegrityMonitoring = item.ExcludeRegistryIntegrityMonitoring,
                ExcludeHipsNoInherit = item.IgnoreParentApplicationRestrictions,
                ExcludeChildsBehavior = item.IgnoreChildApplicationActivity,
                ExcludeChildsBehaviorRecursive = item.IgnoreChildBehaviorRecursive,
                ExcludeSelfProt = item.AllowInteractWithProductUi,
                ExcludeAmsiScan = item.ExcludeAmsiScan,
                ExcludeNet = new ExcludeNetSettings
                {
                    Enabled = item.SkipNetworkTrafficScan,
                    EncryptedTrafficOnly = item.EncryptedTrafficOnly
                },
                Enabled = item.Enabled,
                Comment = item.CommentString,
                UseProcessFilePath = item.UseProcessFilePath,
                UseProcessFileHash = item.UseProcessFileHash,
            };

            // Only a non-empty hash is parsed back into bytes. Hex produced by the constructor
            // always has even length, as FromHexString requires.
            if (item.ImageHash.IsNotNullOrEmpty())
            {
                result.ImageHash.AddRange(Convert.FromHexString(item.ImageHash));
            }

            // Hosts and ports are appended to the collections held by the new ExcludeNet object,
            // because the initializer above does not set them.
            result.ExcludeNet.Hosts.AddRange(item.IpAddresses);
            result.ExcludeNet.Ports.AddRange(item.Ports);

            return result;
        }

        /// <summary>
        /// True when any exclusion flag is set, any host or port is listed, EncryptedTrafficOnly is
        /// set, or the comment has visible text. Enabled, the path, the hash and the UseProcessFile
        /// options are not checked, so an item with only a whitespace comment counts as not
        /// customized.
        /// </summary>
        private bool HasAnyNonDefaultSettings() =>
            SkipOpenedFiles ||
            ExcludeBehavior ||
            ExcludeAllTelemetry ||
            ExcludeConsoleInputMonitoring ||
            ExcludeFileIntegrityMonitoring ||
            ExcludeRegistryIntegrityMonitoring ||
            IgnoreParentApplicationRestrictions ||
            IgnoreChildApplicationActivity ||
            IgnoreChildBehaviorRecursive ||
            AllowInteractWithProductUi ||
            SkipNetworkTrafficScan ||
            ExcludeAmsiScan ||
            IpAddresses.Count > 0 ||
            Ports.Count > 0 ||
            CommentString.IsNotNullOrWhiteSpace() ||
            EncryptedTrafficOnly;
    }
}
