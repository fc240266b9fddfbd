/*
 * Bundles the values needed to build one license info view model into a single immutable object.
 * The constructor copies each argument as given, with no null checks, and applicationName defaults
 * to an empty string when omitted. The object carries the license slot, state, cell, check record,
 * property and hint lists, and the delete-confirmation request.
 */
using NorveVia.Kes.UI.Licensing.ViewModel.Hints;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Collections.Generic;

namespace NorveVia.Kes.UI.Licensing.ViewModel
{
	public sealed class KesLicenseInfoViewModelDependencies
	{
		/// <summary>
		/// Every argument is stored unchanged. Callers that omit applicationName get "", which
		/// KesLicenseInfoViewModelBase also treats as no name.
		/// </summary>
		public KesLicenseInfoViewModelDependencies(
			bool isPrimary,
			bool isSupportMode,
			string slotId,
			uint licensingState,
			Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell licenseCell,
			Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT checkInfo,
			IEnumerable<BaseLicensePropertyInfo> licenseProperties,
			IEnumerable<IKesLicenseHint> licenseHints,
			ConfirmationRequest deleteLicenseConfirmationRequest,
			string applicationName = "")
		{
			IsPrimary = isPrimary;
			IsSupportMode = isSupportMode;
			SlotId = slotId;
			LicensingState = licensingState;
			LicenseCell = licenseCell;
			CheckInfo = checkInfo;
			LicenseProperties = licenseProperties;
			LicenseHints = licenseHints;
			DeleteLicenseConfirmationRequest = deleteLicenseConfirmationRequest;
			ApplicationName = applicationName;
		}

		public bool IsPrimary { get; }
		public bool IsSupportMode { get; }
		public string SlotId { get; }
		public uint LicensingState { get; }
		public Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell LicenseCell { get; }
		public Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT CheckInfo { get; }
		public IEnumerable<BaseLicensePropertyInfo> LicenseProperties { get; }
		public IEnumerable<IKesLicenseHint> LicenseHints { get; }
		public ConfirmationRequest DeleteLicenseConfirmationRequest { get; }
		public string ApplicationName { get; }
	}
}
