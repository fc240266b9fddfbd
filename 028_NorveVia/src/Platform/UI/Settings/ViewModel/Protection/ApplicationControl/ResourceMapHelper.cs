/*
 * HipsResourceEx turns a resource name into a HipsResource value plus a flag telling whether it
 * names a predefined resource. ResourceExtentions reads and writes the file or registry data
 * stored on a Resource, classifies it, and builds or parses its path. For registry paths it may
 * query the local registry to decide whether the last segment is a value name or part of the key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NorveVia.Kis.UI.ApplicationControl.Enums;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Framework.Guards;
using Microsoft.Win32;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    public class HipsResourceEx
    {
        #region Auxilliary Types/Consts

        private readonly HipsResource _resourceType;

        /// <summary>
        /// Maps display-style names to enum members whose names differ from them; other names are
        /// tried against the enum names directly.
        /// </summary>
        private static readonly Dictionary<string, HipsResource> _hipsResourceMap = new Dictionary<string, HipsResource>
        {
            {"KLProtected applications", HipsResource.KLProtected_applications},
            {"User Desktop", HipsResource.KLUserDesktop},
            {"User Documents", HipsResource.KLUserDocuments},
            {"User Downloads", HipsResource.KLUserDownloads},
            {"User Pictures", HipsResource.KLUserPictures},
            {"User Videos", HipsResource.KLUserVideos},
        };

        #endregion

        #region .ctor

        public HipsResourceEx(HipsResource resourceResourceType)
        {
            IsPredefinedResource = true;
            _resourceType = resourceResourceType;
            // Name becomes the enum member's ToString form, not the display text from the map.
            Name = resourceResourceType.ToString();
        }

        public HipsResourceEx(string resourceName)
        {
            Name = resourceName;

            // A failed lookup leaves _resourceType at the enum's default value; a null name throws
            // ArgumentNullException from the dictionary.
            if (_hipsResourceMap.TryGetValue(resourceName, out _resourceType))
            {
                IsPredefinedResource = true;
            }
            else
            {
                // This check also guarantees resourceName[0] exists for the first-character test
                // below.
                if (string.IsNullOrWhiteSpace(resourceName))
                {
                    IsPredefinedResource = false;
                }
                else
                {
                    // Is it a number?
                    if (int.TryParse(resourceName, System.Globalization.NumberStyles.Integer, System.Globalization.NumberFormatInfo.InvariantInfo, out var resourceNameAsInt))
                    {
                        // Numbers are rejected because Enum.TryParse accepts numeric strings and
                        // would succeed even for values with no named member, such as "42".
                        IsPredefinedResource = false;
                    }
                    else
                    {
                        // Text that starts like a number is not a predefined resource name
                        if (char.IsDigit(resourceName[0]) || resourceName[0] == '-' || resourceName[0] == '+')
                        {
                            // Covers text like "5abc" or "-x" that int.TryParse rejects but that
                            // is still not treated as an enum name.
                            IsPredefinedResource = false;
                        }
                        else
                        {
                            IsPredefinedResource = Enum.TryParse(resourceName, out _resourceType);
                        }
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// For names that matched nothing this is the enum's default value, so callers should check
        /// IsPredefinedResource first.
        /// </summary>
        public HipsResource HipsResource
        {
            get
            {
                return _resourceType;
            }
        }

        public string Name { get; private set; }

        public bool IsPredefinedResource { get; private set; }

        #endregion
    }

    public static class ResourceExtentions
    {
        public static ResourceType GetResourceType(this Resource resource)
        {
            Guard.ArgumentIsNotNull(resource, "resource");

            // Stored file or registry data decides the type before the name is looked at.
            if (resource.TryGetDataCopy(out var ekaStruct))
            {
                if (ekaStruct is FileResource)
                    return ResourceType.File;

                if (ekaStruct is RegistryResource)
                    return ResourceType.Registry;
            }

            var hipsResourceEx = new HipsResourceEx(resource.Name);
            // Without file or registry data, only a name resolving to KLSystemData counts as
            // System; every other name gives Unknown.
            return (hipsResourceEx.HipsResource == HipsResource.KLSystemData) ? ResourceType.System : ResourceType.Unknown;
        }

        public static void SetResourceType(this Resource resource, ResourceType resourceType)
        {
            Guard.ArgumentIsNotNull(resource, "resource");
            // Only File and Registry can be written, since System and Unknown are derived from the
            // name and carry no data.
            Guard.Argument(resourceType == ResourceType.File || resourceType == ResourceType.Registry, "resourceType == ResourceType.File || resourceType == ResourceType.Registry");

            EkaStruct detailedResourceType;
            if (resourceType != ResourceType.File)
            {
                // Replaces any existing data with an empty registry entry that targets the key
                // itself.
                detailedResourceType = new RegistryResource { KeyPath = string.Empty, ValueName = string.Empty, UseValueName = false };
            }
            else
            {
                detailedResourceType = new FileResource { Path = string.Empty };
            }

            resource.SetData(detailedResourceType);
        }

        public static string GetPath(this Resource resource)
        {
            Guard.ArgumentIsNotNull(resource, "resource");

            if (!resource.TryGetDataCopy(out var ekaStruct))
                return string.Empty;

            var fileResource = ekaStruct as FileResource;
            if (fileResource != null)
                return fileResource.Path;

            var registryResource = ekaStruct as RegistryResource;
            if (registryResource != null)
            {
                if (registryResource.UseValueName)
                {
                    StringBuilder builder = new StringBuilder();
                    // An empty value name is shown as "(Default)", so KeyPath
                    // "HKEY_CURRENT_USER\Software\App" gives
                    // "HKEY_CURRENT_USER\Software\App,,(Default)".
                    string valueName = string.IsNullOrEmpty(registryResource.ValueName)
                        ? "(Default)"
                        : registryResource.ValueName;
                    builder.Append($"{registryResource.KeyPath},,{valueName}");

                    return builder.ToString();
                }

                return registryResource.KeyPath;
            }

            return string.Empty;
        }

        public static void SetFilePath(this Resource resource, string filePath)
        {
            Guard.ArgumentIsNotNull(resource, "resource");

            // Stores the path as given with no validation; null is not rejected here.
            resource.SetData(new FileResource { Path = filePath });
        }

        public static void SetRegistryPath(this Resource resource, string registryPath)
        {
            Guard.ArgumentIsNotNull(resource, "resource");

            resource.SetData(ParseRegistryPath(registryPath));
        }

        private static RegistryResource ParseRegistryPath(string path)
        {
            SplitPath(path, out var dir, out var name);

            // For example, "HKEY_CURRENT_USER\Software\App\*" gives KeyPath
            // "HKEY_CURRENT_USER\Software\App" with ValueName "*", while a last segment that is
            // not an existing value keeps the whole string as the key.
            return IsRegistryValue(dir, name)
                ? new RegistryResource { KeyPath = dir, ValueName = name, UseValueName = true }
                : new RegistryResource { KeyPath = path, UseValueName = false };
        }

        private static void SplitPath(string path, out string dir, out string name)
        {
            // Splits at the last backslash or forward slash; a null path throws
            // NullReferenceException here.
            var index = path.LastIndexOfAny(new[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar });
            if (index < 0)
            {
                dir = path;
                name = string.Empty;
            }
            else
            {
                dir = path.Substring(0, index);
                name = path.Substring(index + 1);
            }
        }

        private static bool IsRegistryValue(string keyPath, string keyValue)
        {
            // A path with no separator or a trailing separator has an empty name, so it is always
            // treated as a key.
            if (string.IsNullOrEmpty(keyValue))
                return false;

            // "*" counts as a value name without checking the registry.
            if (keyValue == "*")
                return true;

            try
            {
                // With a null default, GetValue returns null both for a missing key and for a
                // missing value, so either case means "not a value".
                return Registry.GetValue(keyPath, keyValue, null) != null;
            }
            catch (System.Exception)
            {
                // Invalid key names, such as a path that does not start with a known registry
                // root, throw and are treated as "not a value".
                return false;
            }
        }
    }
}
