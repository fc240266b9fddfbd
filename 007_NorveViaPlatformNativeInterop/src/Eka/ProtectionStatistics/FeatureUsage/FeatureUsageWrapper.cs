/*
 * Managed wrappers for native feature-usage records that describe window displays and user
 * actions. The backup and restore wizard steps are among the records covered. Each class binds a
 * NativeStructInfo Id to one native layout, and it exposes a typed pointer that reinterprets the
 * block returned by GetNativeValue. The classes extend three bases: ProductWindowShownData,
 * UiStatisticsIpmData and UiStatisticsDataWithId. Each Equals override adds its own field checks
 * to its base's, so equality holds only when the whole inherited chain matches. After the
 * comparison, every override keeps both wrappers alive so that native memory stays reachable while
 * it is being read.
 */
#pragma warning disable 649
#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 109

using System.Runtime.InteropServices;
using System;

using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;


namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
    #region Structures
    [NativeStructInfo(Id = 1933853518u)]
    public partial class MainWindowAdvicesShownData : ProductWindowShownData, IUnknownStruct
    {
        /// <summary>
        /// Typed view of the native record; it hides any inherited accessor with the same name.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.MainWindowAdvicesShownData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.MainWindowAdvicesShownData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MainWindowAdvicesShownData other = obj as MainWindowAdvicesShownData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // The base fields are compared first; AdviceCount is read only if they match.
            if (base.Equals(other) && AdviceCount == other.AdviceCount)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 1234789544u)]
    public partial class ShowCustomizedButtonData : ProductWindowShownData, IUnknownStruct
    {
        /// <summary>
        /// The same accessor pattern applied to the button record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.ShowCustomizedButtonData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ShowCustomizedButtonData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ShowCustomizedButtonData other = obj as ShowCustomizedButtonData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // `base.Equals(other) == true` has the same meaning as testing the bool directly;
            // ButtonId decides the result only after the base matches.
            if (base.Equals(other) == true && ButtonId == other.ButtonId)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 4128753617u)]
    public partial class ScamProtectionPageShownData : ProductWindowShownData, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the scam-protection page record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.ScamProtectionPageShownData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ScamProtectionPageShownData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ScamProtectionPageShownData other = obj as ScamProtectionPageShownData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Both counts must match. For example, TotalFeaturesCount 5 on both sides with
            // ConfiguredFeaturesCount 3 against 4 makes the result false.
            if (base.Equals(other) && TotalFeaturesCount == other.TotalFeaturesCount && ConfiguredFeaturesCount == other.ConfiguredFeaturesCount)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2811307517u)]
    public partial class BalloonIpmActionData : UiStatisticsIpmData, IUnknownStruct
    {
        /// <summary>
        /// First of the UiStatisticsIpmData records; its base.Equals covers the shared IPM fields.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.BalloonIpmActionData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.BalloonIpmActionData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            BalloonIpmActionData other = obj as BalloonIpmActionData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Action and Severity must both match after the IPM base fields; the checks stop at
            // the first difference.
            if (base.Equals(other) == true && Action == other.Action && Severity == other.Severity)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2774337192u)]
    public partial class PromoCustomizableRecommendationsData : UiStatisticsIpmData, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the customizable-recommendations record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.PromoCustomizableRecommendationsData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.PromoCustomizableRecommendationsData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PromoCustomizableRecommendationsData other = obj as PromoCustomizableRecommendationsData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Uses the same WindowBusinessIdentifier rule as WindowElementActionData, but the `as`
            // cast means instances of the two types never compare equal.
            if (base.Equals(other) == true && WindowBusinessIdentifier == other.WindowBusinessIdentifier)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2477000536u)]
    public partial class SearchResultActionData : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the search-result record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.SearchResultActionData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.SearchResultActionData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SearchResultActionData other = obj as SearchResultActionData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Target is compared only after the id fields from UiStatisticsDataWithId match.
            if (base.Equals(other) == true && Target == other.Target)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 1685929450u)]
    public partial class WindowElementActionData : UiStatisticsIpmData, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the window-element record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.WindowElementActionData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.WindowElementActionData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            WindowElementActionData other = obj as WindowElementActionData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Same comparison shape as PromoCustomizableRecommendationsData, applied to this type.
            if (base.Equals(other) == true && WindowBusinessIdentifier == other.WindowBusinessIdentifier)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2135254838u)]
    public partial class ConfirmRemoveBackupTaskData : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the remove-backup confirmation record.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.ConfirmRemoveBackupTaskData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.ConfirmRemoveBackupTaskData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ConfirmRemoveBackupTaskData other = obj as ConfirmRemoveBackupTaskData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // One extra field, BackupRemoval, decides equality once the base matches.
            if (base.Equals(other) && BackupRemoval == other.BackupRemoval)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 3896471717u)]
    public partial class SelectBackupFolderWindowNextData : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the backup-folder selection step.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.SelectBackupFolderWindowNextData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.SelectBackupFolderWindowNextData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SelectBackupFolderWindowNextData other = obj as SelectBackupFolderWindowNextData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Each of the six category fields must match, in the order written. The first unequal
            // one (for example, Images) ends evaluation, so Video, Documens and Other are not
            // read.
            if (base.Equals(other) && Audio == other.Audio && FinancialDocuments == other.FinancialDocuments && Images == other.Images && Video == other.Video && Documens == other.Documens && Other == other.Other)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2072075393u)]
    public partial class SelectStorageWindowNextData : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the storage selection step.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.SelectStorageWindowNextData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.SelectStorageWindowNextData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SelectStorageWindowNextData other = obj as SelectStorageWindowNextData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Only SelectedStorageType is added on top of the base comparison.
            if (base.Equals(other) && SelectedStorageType == other.SelectedStorageType)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2040518983u)]
    public partial class EditScheduleWindowNextData : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the schedule editing step.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.EditScheduleWindowNextData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.EditScheduleWindowNextData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            EditScheduleWindowNextData other = obj as EditScheduleWindowNextData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // ScheduleType, RunAtStartup and RunOnConnecting must all match. Two records that
            // differ only in RunOnConnecting compare unequal.
            if (base.Equals(other) && ScheduleType == other.ScheduleType && RunAtStartup == other.RunAtStartup && RunOnConnecting == other.RunOnConnecting)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 1824451286u)]
    public partial class StorageSettingsWindowNextData : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the storage settings step.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.StorageSettingsWindowNextData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.StorageSettingsWindowNextData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            StorageSettingsWindowNextData other = obj as StorageSettingsWindowNextData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // All four settings fields are compared after the base. Equal VersionNumber but a
            // different VersionLiveTime makes the result false before PasswordUsage is read.
            if (base.Equals(other) && VersionNumber == other.VersionNumber && VersionLiveTime == other.VersionLiveTime && PasswordUsage == other.PasswordUsage && CopyRestoreUtility == other.CopyRestoreUtility)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 2728976005u)]
    public partial class SelectRestoreDataWindowNextData : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the restore-data selection step.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.SelectRestoreDataWindowNextData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.SelectRestoreDataWindowNextData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SelectRestoreDataWindowNextData other = obj as SelectRestoreDataWindowNextData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // For example, DataSize 10 against 12 gives false at once and FilesCount is never
            // read; KeepAlive below still runs.
            if (base.Equals(other) && DataSize == other.DataSize && FilesCount == other.FilesCount)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }

    [NativeStructInfo(Id = 223163446u)]
    public partial class SelectRestoreFolderWindowNextData : UiStatisticsDataWithId, IUnknownStruct
    {
        /// <summary>
        /// Accessor typed for the restore-folder selection step.
        /// </summary>
        internal unsafe protection_statistics.feature_usage.SelectRestoreFolderWindowNextData* GetNativeUiStatisticsDataPointer() { return (protection_statistics.feature_usage.SelectRestoreFolderWindowNextData*)GetNativeValue(); }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SelectRestoreFolderWindowNextData other = obj as SelectRestoreFolderWindowNextData;
            if (other == null)
            {
                return false;
            }

            bool result;

            // Folder is compared before ConflictResolving; both must match along with the base
            // fields.
            if (base.Equals(other) == true && Folder == other.Folder && ConflictResolving == other.ConflictResolving)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers alive past the final native reads, as in every other Equals in
            // these records.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }

    }
    #endregion
}
