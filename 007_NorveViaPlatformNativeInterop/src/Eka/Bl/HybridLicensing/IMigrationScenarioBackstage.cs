using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing
{
	/// <summary>
	///  Migration Scenario Backstage
	/// </summary>
	[Interface(Id = 1450371132U)]
	public interface IMigrationScenarioBackstage: IUnknownInterface, IDisposable
	{
    /// <summary>
    /// Several members use four-space indentation while others use tabs. The mixed indentation has
    /// no effect on the interface.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool IsInteractiveDowngradeRequired();
		/// <summary>
		/// The downgrade answer comes back through the out parameter, and the return value is only
		/// a status code.
		/// </summary>
		ResultCode IsDowngrade(FeatureSet targetFeatureSet, out bool result);
    /// <summary>
    /// The one-byte bool return matches the native layout.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool IsMigrationRequired();
    /// <summary>
    /// The license type is fully qualified to avoid confusion with the CheckInfo used by the
    /// Licensing namespace.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool IsLicenseForMigration(NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo licInfo);
		// Have we been called during migration? May we have been asked to continue in UI?
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool IsMigrationInProgress(out bool isSilentMigration, out bool shouldContinueInUI);
    /// <summary>
    /// The outcome is written into the result argument, and the return value reports whether a
    /// result was available.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool GetMigrationResult(ref int result);
    /// <summary>
    /// The one-byte bool return matches the native layout.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool IsWaitingForInteractiveMandatoryDowngrade();
    /// <summary>
    /// The product type is passed as a string.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool IsSafeDataWillBeLost(string targetProductType);
		/// <summary>
		/// The returned context is what Migrate takes as its input.
		/// </summary>
		ResultCode GetMigrationScenarioContext(out MigrationScenarioContext migrationScenarioContext);
		/// <summary>
		/// The key type is fully qualified for the same reason as CheckInfo above.
		/// </summary>
		NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.KeyType GetKeyTypeBeforeMigration();
    /// <summary>
    /// The one-byte bool return matches the native layout.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool RemoveFakeUi();
		// Perform the Migration (should be called in a thread, not in the UI context)
		ResultCode Migrate(MigrationScenarioContext migrationScenarioContext);
		// Start the new product
		ResultCode RestartProduct(int fakeUiPid, int migrationResult);
    /// <summary>
    /// The one-byte bool return matches the native layout.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    bool Flush();
	}
}
