/*
 * Shows the license state reached once a migration has completed. The constructor reads the check
 * info from the handler once and wraps it in LicenseInfoData. It also records the key type that
 * the handler reports for the time before the migration. Every public property reads from that
 * snapshot, so the values stay fixed after construction. DowngradedToFreeFromTrial is the only
 * property that combines the old state with the new one.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using LicenseCheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    public sealed class MigrationCompletedMessageItemHeader : LicenseActivationMigrationMessageItem<IMigrationCompletedHandler>
    {
        private readonly KeyType _keyTypeBeforeMigration;
        private readonly LicenseInfoData _licenseData;

        public MigrationCompletedMessageItemHeader(
            IMigrationCompletedHandler handler, 
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider)
            : base(handler, wizardViewModel, productNameProvider)
        {
            // The cast reaches GetLicenseInfo through IHybridActivationMigrationHandler, and it
            // runs before any property is read.
            var checkInfo = ((IHybridActivationMigrationHandler)Handler).GetLicenseInfo();
            _licenseData = new LicenseInfoData(checkInfo);

            _keyTypeBeforeMigration = Handler.GetKeyTypeBeforeMigration();

            // Logged only after both fields are assigned, because every property in this line
            // reads _licenseData or _keyTypeBeforeMigration.
            Tracer.TraceInformation($@"{nameof(KeyType)}: {KeyType}, {nameof(CurrentMode)}: {CurrentMode}, {nameof(HasExpirationDate)}: {HasExpirationDate}, {nameof(ExpirationDate)}: {ExpirationDate}, {nameof(DaysToExpiration)}: {DaysToExpiration}, {nameof(_keyTypeBeforeMigration)}: {_keyTypeBeforeMigration}");
        }

        public KeyType KeyType => _licenseData.KeyType;
        
        public LicenseInfoData.ExtendedKeyType ExtendedLicenseType => _licenseData.ExtendedStatus;
        
        public LicenseSpecialMode CurrentMode => _licenseData.LicenseMode;
        
        public bool HasExpirationDate => _licenseData.HasExpirationDate;
        
        public DateTime ExpirationDate => _licenseData.ExpirationDate;
        
        public int DaysToExpiration => _licenseData.DaysToExpiration;

        public bool ExpiresToday => _licenseData.ExpiresToday;

        /// <summary>
        /// True only when the key is now Free and was Trial before the migration. For example,
        /// Trial before and Free now gives true, while Free before and Free now gives false.
        /// </summary>
        public bool DowngradedToFreeFromTrial => KeyType == KeyType.Free && _keyTypeBeforeMigration == KeyType.Trial;
    }
}
