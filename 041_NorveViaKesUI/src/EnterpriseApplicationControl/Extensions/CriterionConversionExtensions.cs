using System;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.Product;

namespace NorveVia.Kes.UI.EnterpriseApplicationControl.Extensions
{
    /// <summary>
    /// Conversions between the application control criteria of the settings and the enums and
    /// versions that the criterion view models show. Each enum pair maps both ways by name, so a
    /// criterion read into a view model and written back keeps its values.
    /// </summary>
    public static class CriterionConversionExtensions
    {
        public static CompareOperation ToCompareOperation(this SoftwareVersionOperation operation)
        {
            switch (operation)
            {
                case SoftwareVersionOperation.Equal: return CompareOperation.Equal;
                case SoftwareVersionOperation.NotEqual: return CompareOperation.NotEqual;
                case SoftwareVersionOperation.Like: return CompareOperation.Like;
                case SoftwareVersionOperation.Contains: return CompareOperation.Contains;
                case SoftwareVersionOperation.StartsWith: return CompareOperation.StartsWith;
                case SoftwareVersionOperation.EndsWith: return CompareOperation.EndsWith;
                case SoftwareVersionOperation.Greater: return CompareOperation.Greater;
                case SoftwareVersionOperation.GreaterOrEqual: return CompareOperation.GreaterOrEqual;
                case SoftwareVersionOperation.Less: return CompareOperation.Less;
                case SoftwareVersionOperation.LessOrEqual: return CompareOperation.LessOrEqual;
                default: throw new ArgumentOutOfRangeException(nameof(operation), operation, null);
            }
        }

        public static SoftwareVersionOperation ToSoftwareVersionOperation(this CompareOperation operation)
        {
            switch (operation)
            {
                case CompareOperation.Equal: return SoftwareVersionOperation.Equal;
                case CompareOperation.NotEqual: return SoftwareVersionOperation.NotEqual;
                case CompareOperation.Like: return SoftwareVersionOperation.Like;
                case CompareOperation.Contains: return SoftwareVersionOperation.Contains;
                case CompareOperation.StartsWith: return SoftwareVersionOperation.StartsWith;
                case CompareOperation.EndsWith: return SoftwareVersionOperation.EndsWith;
                case CompareOperation.Greater: return SoftwareVersionOperation.Greater;
                case CompareOperation.GreaterOrEqual: return SoftwareVersionOperation.GreaterOrEqual;
                case CompareOperation.Less: return SoftwareVersionOperation.Less;
                case CompareOperation.LessOrEqual: return SoftwareVersionOperation.LessOrEqual;
                default: throw new ArgumentOutOfRangeException(nameof(operation), operation, null);
            }
        }

        /// <summary>
        /// A storage type that the criterion pages have no entry for cannot be shown, so it throws.
        /// </summary>
        public static CriterionStorageType ToCriterionStorageType(this StorageType storageType)
        {
            switch (storageType)
            {
                case StorageType.Any: return CriterionStorageType.Any;
                case StorageType.RemovableDrive: return CriterionStorageType.RemovableDrive;
                default: throw new ArgumentOutOfRangeException(nameof(storageType), storageType, null);
            }
        }

        public static StorageType ToStorageType(this CriterionStorageType storageType)
        {
            switch (storageType)
            {
                case CriterionStorageType.Any: return StorageType.Any;
                case CriterionStorageType.RemovableDrive: return StorageType.RemovableDrive;
                default: throw new ArgumentOutOfRangeException(nameof(storageType), storageType, null);
            }
        }

        /// <summary>
        /// Four-part display text in the file version order, for example "12.1.0.456".
        /// </summary>
        public static string ToVersionString(this FileVersion version)
        {
            return FormatVersion(version.Major, version.Minor, version.Build, version.Revision);
        }

        public static string ToVersionString(this SoftwareVersion version)
        {
            return FormatVersion(version.VersionMajor, version.VersionMinor, version.VersionBuild, version.VersionRevision);
        }

        /// <summary>
        /// Copies a module's version into a new criterion version record.
        /// </summary>
        public static FileVersion ToFileVersion(this SoftwareVersion version)
        {
            return new FileVersion
            {
                Major = version.VersionMajor,
                Minor = version.VersionMinor,
                Build = version.VersionBuild,
                Revision = version.VersionRevision,
                Suffix = version.VersionSuffix
            };
        }

        private static string FormatVersion(uint major, uint minor, uint build, uint revision)
        {
            return $"{major}.{minor}.{build}.{revision}";
        }
    }
}
