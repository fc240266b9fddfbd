/*
 * Holds one illustration value per app area, each kept in its own private field of a distinct
 * UIKitIllustration_ type and exposed through a matching property. Reads return the stored field
 * as it is, while every write goes to the base class's EnsureCanSet along with a reference to the
 * matching field, so the base type decides whether and how that field changes. No property touches
 * any field but its own, so setting one area never affects another, and within this class the
 * order in which areas are set does not matter.
 */
using NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations;

namespace NorveVia.UI.Framework.UiKit.Media.Zalsalio.MarkupExtensions
{
    /// <summary>
    /// Sealed, so new areas can only be added by editing this class. Each new area needs a field, a
    /// property of the same type, and a setter that passes that field by ref to EnsureCanSet like
    /// the others.
    /// </summary>
    public sealed class UIKitIllustrationExtension : NorveVia.UI.Framework.UiKit.Illustrations.UIKitIllustrationExtensionBase
    {
        /// <summary>
        /// Any area the markup never assigns keeps its UIKitUnset default, and its getter returns it.
        /// </summary>
        UIKitIllustration_Achievements _achievements;
        /// <summary>
        /// Like the field above, each of these fields has no initializer, so it starts at the
        /// default value of its type until a setter changes it.
        /// </summary>
        UIKitIllustration_Agreements _agreements;
        UIKitIllustration_EmptyCategory _emptyCategory;
        UIKitIllustration_EmptyFilters _emptyFilters;
        UIKitIllustration_Entities _entities;
        UIKitIllustration_Error _error;
        UIKitIllustration_Favorites _favorites;
        UIKitIllustration_FirstRunWizard _firstRunWizard;
        UIKitIllustration_License _license;
        UIKitIllustration_MasterPassword _masterPassword;
        UIKitIllustration_MyDaldario _myDaldario;
        UIKitIllustration_Notification _notification;
        UIKitIllustration_NotificationBackground _notificationBackground;
        UIKitIllustration_PasswordCategoryBackground _passwordCategoryBackground;
        UIKitIllustration_PasswordCategoryOverview _passwordCategoryOverview;
        UIKitIllustration_PasswordSecurity _passwordSecurity;
        UIKitIllustration_Promo _promo;
        UIKitIllustration_Recents _recents;
        UIKitIllustration_SaveOut _saveOut;
        UIKitIllustration_Search _search;
        UIKitIllustration_Sync _sync;
        UIKitIllustration_TwoFactor _twoFactor;
        UIKitIllustration_WhatsNew _whatsNew;

        /// <summary>
        /// Calls the parameterless base constructor, so any base setup is finished before an object
        /// initializer or later code assigns any area property.
        /// </summary>
        public UIKitIllustrationExtension() : base()
        {
        }

        public UIKitIllustration_Achievements Achievements
        {
            // The getter does no validation and has no fallback, so it returns whatever value the
            // field holds after the last write EnsureCanSet allowed.
            get => _achievements;
            // The field is passed by ref so EnsureCanSet can update it in place. Assigning
            // _achievements directly here would bypass EnsureCanSet.
            set => EnsureCanSet(ref _achievements, value);
        }

        public UIKitIllustration_Agreements Agreements
        {
            get => _agreements;
            set => EnsureCanSet(ref _agreements, value);
        }

        public UIKitIllustration_EmptyCategory EmptyCategory
        {
            get => _emptyCategory;
            set => EnsureCanSet(ref _emptyCategory, value);
        }

        public UIKitIllustration_EmptyFilters EmptyFilters
        {
            get => _emptyFilters;
            set => EnsureCanSet(ref _emptyFilters, value);
        }

        public UIKitIllustration_Entities Entities
        {
            get => _entities;
            set => EnsureCanSet(ref _entities, value);
        }

        /// <summary>
        /// Despite its name, this is an illustration property like the rest: it raises nothing and
        /// holds no failure state.
        /// </summary>
        public UIKitIllustration_Error Error
        {
            get => _error;
            set => EnsureCanSet(ref _error, value);
        }

        public UIKitIllustration_Favorites Favorites
        {
            get => _favorites;
            set => EnsureCanSet(ref _favorites, value);
        }

        public UIKitIllustration_FirstRunWizard FirstRunWizard
        {
            get => _firstRunWizard;
            set => EnsureCanSet(ref _firstRunWizard, value);
        }

        public UIKitIllustration_License License
        {
            get => _license;
            set => EnsureCanSet(ref _license, value);
        }

        public UIKitIllustration_MasterPassword MasterPassword
        {
            get => _masterPassword;
            set => EnsureCanSet(ref _masterPassword, value);
        }

        public UIKitIllustration_MyDaldario MyDaldario
        {
            get => _myDaldario;
            set => EnsureCanSet(ref _myDaldario, value);
        }

        public UIKitIllustration_Notification Notification
        {
            get => _notification;
            set => EnsureCanSet(ref _notification, value);
        }

        public UIKitIllustration_NotificationBackground NotificationBackground
        {
            get => _notificationBackground;
            set => EnsureCanSet(ref _notificationBackground, value);
        }

        public UIKitIllustration_PasswordCategoryBackground PasswordCategoryBackground
        {
            get => _passwordCategoryBackground;
            set => EnsureCanSet(ref _passwordCategoryBackground, value);
        }

        public UIKitIllustration_PasswordCategoryOverview PasswordCategoryOverview
        {
            get => _passwordCategoryOverview;
            set => EnsureCanSet(ref _passwordCategoryOverview, value);
        }

        public UIKitIllustration_PasswordSecurity PasswordSecurity
        {
            get => _passwordSecurity;
            set => EnsureCanSet(ref _passwordSecurity, value);
        }

        public UIKitIllustration_Promo Promo
        {
            get => _promo;
            set => EnsureCanSet(ref _promo, value);
        }

        public UIKitIllustration_Recents Recents
        {
            get => _recents;
            set => EnsureCanSet(ref _recents, value);
        }

        public UIKitIllustration_SaveOut SaveOut
        {
            get => _saveOut;
            set => EnsureCanSet(ref _saveOut, value);
        }

        public UIKitIllustration_Search Search
        {
            get => _search;
            set => EnsureCanSet(ref _search, value);
        }

        public UIKitIllustration_Sync Sync
        {
            get => _sync;
            set => EnsureCanSet(ref _sync, value);
        }

        public UIKitIllustration_TwoFactor TwoFactor
        {
            get => _twoFactor;
            set => EnsureCanSet(ref _twoFactor, value);
        }

        /// <summary>
        /// This is the last area. Like every other setter, it routes through EnsureCanSet with its
        /// own field, so the shared write rule applies to all properties here.
        /// </summary>
        public UIKitIllustration_WhatsNew WhatsNew
        {
            get => _whatsNew;
            set => EnsureCanSet(ref _whatsNew, value);
        }
    }
}
