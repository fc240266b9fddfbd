/*
 * Drives a patch-approval screen. On construction it loads the previously approved patches and
 * EULAs, the stored list of available patches and per-patch info. It keeps only the patches that
 * still need a decision and builds a status-grouped tree from them. Confirm walks the checked
 * patches, shows EULA and, in one case, KSN agreement dialogs, and drops patches whose EULA is
 * declined. It then merges the selection with the earlier approvals, writes the combined set and
 * navigates back. _approvedPatchesData is filled in Init and read again in ProcessPatches, so the
 * merge depends on the state captured at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.Agreements.Eula;
using NorveVia.Kes.UI.Agreements.Eula.Service;
using NorveVia.Kes.UI.Agreements.Ksn;
using NorveVia.Kes.UI.PatchUpdates.Service;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.PatchUpdates.ViewModel
{
	public class PatchUpdatesViewModel : BaseViewModel, IUserCommandTarget
	{
		/// <summary>
		/// Only these two flags are handled by Execute; any other command passed in is ignored.
		/// </summary>
		public UserCommands SupportedCommands { get; }
		= UserCommands.Cancel | UserCommands.Commit;

		public PatchUpdatesViewModel(
			IApprovedPatchesProvider approvedPatchesProvider,
			IAvailablePatchesStorage availablePatchesStorage,
			IApprovedPatchesWriter approvedPatchesWriter,
			IPatchInfoProvider patchInfoProvider,
			PatchDataViewModelCreator patchDataViewModelCreator,
			KesEulaAgreementManager kesEulaAgreementManager,
			EulaViewLauncher eulaViewLauncher,
			IKsnViewLauncher ksnViewLauncher,
			BackNavigationService backNavigationService
		)
			: base("PatchUpdates")
		{
			// Each dependency is checked before any is stored, so a missing one stops construction
			// before Init touches the providers.
			Guard.ArgumentIsNotNull(approvedPatchesProvider);
			Guard.ArgumentIsNotNull(availablePatchesStorage);
			Guard.ArgumentIsNotNull(approvedPatchesWriter);
			Guard.ArgumentIsNotNull(patchInfoProvider);
			Guard.ArgumentIsNotNull(patchDataViewModelCreator);
			Guard.ArgumentIsNotNull(kesEulaAgreementManager);
			Guard.ArgumentIsNotNull(eulaViewLauncher);
			Guard.ArgumentIsNotNull(ksnViewLauncher);
			Guard.ArgumentIsNotNull(backNavigationService);

			_approvedPatchesProvider = approvedPatchesProvider;
			_availablePatchesStorage = availablePatchesStorage;
			_approvedPatchesWriter = approvedPatchesWriter;
			_patchInfoProvider = patchInfoProvider;
			_patchDataViewModelCreator = patchDataViewModelCreator;
			_kesEulaAgreementManager = kesEulaAgreementManager;
			_eulaViewLauncher = eulaViewLauncher;
			_ksnViewLauncher = ksnViewLauncher;
			_backNavigationService = backNavigationService;

			// The buttons and the IUserCommandTarget path (Execute) both route to the same Confirm
			// and GoBack methods.
			OkCommand = new DelegateCommand(Confirm);
			CancelCommand = new DelegateCommand(GoBack);

			// Init runs last because it calls the providers assigned above and fills
			// PatchDataTreeModel, which Confirm later reads.
			Init();
		}

		public event EventHandler CanExecuteChanged;
		/// <summary>
		/// Returns true for every command regardless of selection, even though CanExecuteChanged is
		/// raised whenever the selection changes.
		/// </summary>
		public bool CanExecute(UserCommands command)
		{
			return true;
		}

		public void Execute(UserCommands command)
		{
			// Cancel and Commit (the OK button) are mutually exclusive flags here, so at most one branch runs.
			if (command == UserCommands.Cancel)
			{
				GoBack();
			}

			if (command == UserCommands.Commit)
			{
				Confirm();
			}
		}

		public ICommand OkCommand { get; set; }
		public ICommand CancelCommand { get; set; }

		public PatchDataTreeModel PatchDataTreeModel { get; set; }

		public object SelectedPatch
		{
			get => _selectedPatch;
			// The three Is* properties are computed from SelectedPatch and have no change
			// notification of their own, so the setter raises it for them.
			set
			{
				_selectedPatch = value;

				RaisePropertyChanged(nameof(SelectedPatch));
				RaisePropertyChanged(nameof(IsUninstallablePatchSelected));
				RaisePropertyChanged(nameof(IsShowCriticalPatchSelected));
				RaisePropertyChanged(nameof(IsPatchSelected));

				CanExecuteChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The tree can hold non-patch nodes, so a null selection or any object that is not a
		/// PatchDataViewModel yields false.
		/// </summary>
		public bool IsUninstallablePatchSelected => (SelectedPatch as PatchDataViewModel)?.IsUninstallable ?? false;
		public bool IsShowCriticalPatchSelected => (SelectedPatch as PatchDataViewModel)?.IsCritical ?? false;
		public bool IsPatchSelected => SelectedPatch is PatchDataViewModel;

		private void Init()
		{
			Tracer.TraceInformation("Init patch collections");
			_approvedPatchesData = new ApprovedPatchesData();
			// The provider fills the data through the ref argument and returns a success flag,
			// which is asserted rather than handled.
			Guard.Assert(_approvedPatchesProvider.GetApprovedPatches(ref _approvedPatchesData), "Can't get approved patches");
			var approvedApplicablePatches = _approvedPatchesData.ApplicablePatches.ToList();
			var approvedRevokedPatches = _approvedPatchesData.RevokedPatches.ToList();
			var approvedEulaPatches = _approvedPatchesData.Eulas.ToList();

			Tracer.TraceInformation($"Approved applicable patches: {string.Join(",", approvedApplicablePatches.Select(x => x.PatchId))}");
			Tracer.TraceInformation($"Approved revoked patches: {string.Join(",", approvedRevokedPatches.Select(x => x.PatchId))}");
			Tracer.TraceInformation($"Approved eula agreements: {string.Join(",", approvedEulaPatches.Select(x => x.AgreementId))}");

			var availablePatchesData = new AvailablePatchesData();
			Guard.Assert(_availablePatchesStorage.ReadAvailablePatches(ref availablePatchesData), "Can't get available patches");
			var availablePatches = availablePatchesData.Data.ToList();

			var patchDataViewModels = new List<PatchDataViewModel>();

			foreach (var availablePatch in availablePatches)
			{
				Tracer.TraceInformation($"Available PatchId {availablePatch.PatchId} Status: {availablePatch.PatchStatus}");
				// A patch is shown only if it still needs a decision. An Applicable or Revoked
				// patch whose id is already in the matching approved list is skipped. Inconsistent
				// and Obsolete patches are never shown, and unknown statuses are logged and
				// skipped. Example: an Applicable patch whose id is in approvedApplicablePatches
				// hits continue and gets no view model.
				switch (availablePatch.PatchStatus)
				{
					case PatchStatus.Applicable:
						if (approvedApplicablePatches.Any(p => p.PatchId == availablePatch.PatchId))
							continue;
						break;
					case PatchStatus.Revoked:
						if (approvedRevokedPatches.Any(p => p.PatchId == availablePatch.PatchId))
							continue;
						break;
					case PatchStatus.Inconsistent:
					case PatchStatus.Obsolete:
						continue;
					default:
						Tracer.TraceWarning($"New not supported PatchStatus: {availablePatch.PatchStatus}");
						continue;
				}

				var patchInfo = new PatchInfo();
				// Any result other than sOk fails the assertion, so a missing patch info is
				// treated as a broken state rather than skipped.
				Guard.Assert(_patchInfoProvider.GetPatchInfo(availablePatch.PatchId, availablePatch.ProductCode, ref patchInfo) == Platform.NativeInterop.Eka.ResultCode.sOk,
					$"Can't get patch info for PatchId: {availablePatch.PatchId} and ProductCode: {availablePatch.ProductCode}");

				Tracer.TraceInformation($"PatchId: {patchInfo.Id} KsnAgreement.HasData: {patchInfo.KsnAgreement.HasData}, " +
					$"KsnAgreement.Guids.Count: {patchInfo.KsnAgreement.Guids.Count}");
				// A KSN agreement is expected to carry exactly two Guids whenever it has data;
				// zero, one or three Guids with HasData set fail here.
				Guard.Assert(!patchInfo.KsnAgreement.HasData || patchInfo.KsnAgreement.Guids.Count == 2, "KsnAgreement HasData should be false if Guids count != 2");

				// The creator receives the previously approved EULA agreements and the manager,
				// and from them sets the flags Confirm reads later.
				var patchDataViewModel = _patchDataViewModelCreator.Create(patchInfo, availablePatch.PatchStatus, approvedEulaPatches, _kesEulaAgreementManager);
				Tracer.TraceInformation($"PatchData created for PatchId: {patchInfo.Id}. Needs to approve ksn = {patchDataViewModel.NeedApproveKsnAgreement}");

				patchDataViewModels.Add(patchDataViewModel);
			}

			Tracer.TraceInformation($"Total available patches: {availablePatchesData.Data.Count}{Environment.NewLine}" +
				$"Total approved patches: {_approvedPatchesData.ApplicablePatches.Count}{Environment.NewLine}" +
				$"Total approved revoked patches: {_approvedPatchesData.RevokedPatches.Count}{Environment.NewLine}" +
				$"Shown applicable patches: {patchDataViewModels.Count(p => p.PatchStatus == UiPatchStatus.Applicable)}{Environment.NewLine}" +
				$"Shown revocable patches: {patchDataViewModels.Count(p => p.PatchStatus == UiPatchStatus.Revoked)}");

			// Confirm reads its checked patches only from this tree's groups.
			PatchDataTreeModel = new PatchDataTreeModel(patchDataViewModels);
		}

		private void Confirm()
		{
			// A group is absent when no shown patch has that status, so a null group is replaced
			// by an empty list below.
			var applicablePatchGroup = PatchDataTreeModel.PatchGroups.FirstOrDefault(g => g.PatchStatus == UiPatchStatus.Applicable);
			var revokedPatchGroup = PatchDataTreeModel.PatchGroups.FirstOrDefault(g => g.PatchStatus == UiPatchStatus.Revoked);

			List<PatchDataViewModel> applicablePatches = applicablePatchGroup == null ? new List<PatchDataViewModel>() : applicablePatchGroup.Patches.Where(p => p.IsChecked).ToList();
			List<PatchDataViewModel> revokedPatches = revokedPatchGroup == null ? new List<PatchDataViewModel>() : revokedPatchGroup.Patches.Where(p => p.IsChecked).ToList();

			// EULAs accepted during this confirmation are appended to this list. The list is then
			// passed to ProcessPatches as the approved EULA ids.
			List<Guid> acceptedPatchEulaList = _kesEulaAgreementManager.AcceptedPatchUpdateEulaGuidList;

			// The KSN dialog is offered only when exactly one checked applicable patch needs it.
			// With two such patches the count is 2, the flag is false and no KSN dialog is shown.
			var patchUpdatesNeedsShowingKsn = applicablePatches.Count(p => p.NeedApproveKsnAgreement) == 1;
			Tracer.TraceInformation($"Patch updates need to show ksn agreement = {patchUpdatesNeedsShowingKsn}");

			var patchesToRemove = new List<Guid>();
			foreach (var applicablePatch in applicablePatches)
			{
				Tracer.TraceInformation($"Confirming patch {applicablePatch.Id}. IsEulaAgreementAlreadyApprovedOrNotChanged = " +
					$"{applicablePatch.IsEulaAgreementAlreadyApprovedOrNotChanged}, NeedApproveKsn = {applicablePatch.NeedApproveKsnAgreement} ");

				bool needApprove = true;
				// A patch triggers a prompt only if its EULA is neither already approved nor
				// unchanged and is not already in the accepted list. Because accepted ids are
				// added to that list, two patches sharing one EULA prompt only once.
				if (!applicablePatch.IsEulaAgreementAlreadyApprovedOrNotChanged && !acceptedPatchEulaList.Contains(applicablePatch.EulaAgreementInfo.Id))
				{
					if (_eulaViewLauncher.ShowPatchUpdateEula(applicablePatch.EulaAgreementInfo, applicablePatch.KesEulaAgreementManager))
					{
						Tracer.TraceInformation("Patch EULA accepted");
						acceptedPatchEulaList.Add(applicablePatch.EulaAgreementInfo.Id);
					}
					else
					{
						Tracer.TraceInformation("Not accepted EULA - remove patch from list");
						needApprove = false;
						patchesToRemove.Add(applicablePatch.Id);
					}
				}

				// needApprove is false after a declined EULA, so a patch being dropped never
				// triggers the KSN dialog.
				if (patchUpdatesNeedsShowingKsn && needApprove && applicablePatch.NeedApproveKsnAgreement)
				{
					_ksnViewLauncher.ShowKesKsnAgreements(new KsnAgreementStartupInfo
					{
						KsnAgreementStartupMode = KsnAgreementStartupMode.OnPatchUpdateAccepted,
						PatchId = applicablePatch.Id
					});
				}
			}

			// Declined patches are removed after the loop, because changing applicablePatches
			// inside its own foreach would throw.
			applicablePatches.RemoveAll(x => patchesToRemove.Contains(x.Id));

			// A write also happens when only EULAs were accepted. When all three lists are empty
			// nothing is written, but the screen still navigates back.
			if (applicablePatches.Any() || revokedPatches.Any() || acceptedPatchEulaList.Any())
			{
				ProcessPatches(
					applicablePatches.Select(p => p.Id).ToList(),
					acceptedPatchEulaList,
					revokedPatches.Select(p => p.Id).ToList());
			}

			// Navigation happens whether or not anything was written.
			_backNavigationService.GoBack();
		}

		private void GoBack()
		{
			_backNavigationService.GoBack();
		}

		/// <summary>
		/// Merges the user's choices with the approvals read in Init and writes the union. For
		/// example, if the user approves A and B and A were approved before, the stored set becomes
		/// A, B. The lists are modified in place; the EULA list is the one built in Confirm.
		/// </summary>
		private void ProcessPatches(IList<Guid> approvedPatchIds, IList<Guid> approvedEulaIds, IList<Guid> revokedPatchIds)
		{
			Tracer.TraceInformation($"ProcessPatches. Accepted by user:{Environment.NewLine}" +
				$"ApprovedPatchIds: {string.Join(", ", approvedPatchIds)}{Environment.NewLine}" +
				$"ApprovedEulaIds: {string.Join(", ", approvedEulaIds)}{Environment.NewLine}" +
				$"RevokedPatchIds: {string.Join(", ", revokedPatchIds)}");

			var result = new ApprovedPatchesData();

			// Забираем applicable патчи, которые были одобрены ранее в другом командлете.
			foreach (var approvedPatch in _approvedPatchesData.ApplicablePatches)
			{
				// Contains checks keep ids chosen now from being written twice when they were also
				// approved earlier.
				if (!approvedPatchIds.Contains(approvedPatch.PatchId))
				{
					Tracer.TraceInformation($"Add already approved applicable patch: {approvedPatch.PatchId}");
					approvedPatchIds.Add(approvedPatch.PatchId);
				}
			}
			// Забираем eula которые были одобрены ранее в другом командлете.
			foreach (var eula in _approvedPatchesData.Eulas)
			{
				if (!approvedEulaIds.Contains(eula.AgreementId))
				{
					Tracer.TraceInformation($"Add already approved eula: {eula.AgreementId}");
					approvedEulaIds.Add(eula.AgreementId);
				}
			}
			// Забираем revoked патчи, которые были одобрены ранее в другом командлете.
			foreach (var approvedPatch in _approvedPatchesData.RevokedPatches)
			{
				if (!revokedPatchIds.Contains(approvedPatch.PatchId))
				{
					Tracer.TraceInformation($"Add already revoked patch: {approvedPatch.PatchId}");
					revokedPatchIds.Add(approvedPatch.PatchId);
				}
			}

			result.Eulas.AddRange(approvedEulaIds.Select(e => new ApprovedAgreementInfo { AgreementId = e }));
			result.ApplicablePatches.AddRange(approvedPatchIds.Select(p => new ApprovedPatchInfo { PatchId = p }));
			result.RevokedPatches.AddRange(revokedPatchIds.Select(p => new ApprovedPatchInfo { PatchId = p }));
			// The writer receives the full merged set, so earlier approvals are kept only because
			// they were copied in above.
			_approvedPatchesWriter.WriteApprovedPatches(result);
		}

		/// <summary>
		/// Filled once in Init and read by ProcessPatches, so later changes to the stored approvals
		/// are not seen until a new view model is built.
		/// </summary>
		private ApprovedPatchesData _approvedPatchesData;

		private readonly IApprovedPatchesProvider _approvedPatchesProvider;
		private readonly IAvailablePatchesStorage _availablePatchesStorage;
		private readonly IApprovedPatchesWriter _approvedPatchesWriter;
		private readonly IPatchInfoProvider _patchInfoProvider;
		private readonly PatchDataViewModelCreator _patchDataViewModelCreator;
		private readonly KesEulaAgreementManager _kesEulaAgreementManager;
		private readonly EulaViewLauncher _eulaViewLauncher;
		private readonly IKsnViewLauncher _ksnViewLauncher;
		private readonly BackNavigationService _backNavigationService;
		private object _selectedPatch;
	}
}
