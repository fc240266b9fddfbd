/*
 * Builds a patch view model from native patch data and decides whether the user still has to
 * approve the patch's KSN and EULA agreements. Create maps the native status to its UI status.
 * When private KSN is off, it compares the patch's KSN identifiers with the current agreement. It
 * then checks the patch EULA against the list of agreements already approved. The injected EULA
 * launcher is handed to every created view model, while the EULA manager is passed in on each call
 * and stored on the result as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kes.UI.Agreements.Eula;
using NorveVia.Kes.UI.Agreements.Eula.Service;
using NorveVia.Kes.UI.Agreements.Ksn.Service;
using NorveVia.Kes.UI.PatchUpdates.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Extensions.Strings;

namespace NorveVia.Kes.UI.PatchUpdates.Service
{
    public class PatchDataViewModelCreator
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PatchUpdates");
        
        private readonly EulaViewLauncher _eulaViewLauncher;
        private readonly KesKsnAgreementManager _ksnAgreementManager;

        /// <summary>
        /// Only Applicable and Revoked have a UI counterpart; any other status fails the assert in
        /// Create.
        /// </summary>
        private readonly Dictionary<PatchStatus, UiPatchStatus> _patchStatusToUiMap =
            new()
            {
                { PatchStatus.Applicable, UiPatchStatus.Applicable },
                { PatchStatus.Revoked, UiPatchStatus.Revoked },
            };

        public PatchDataViewModelCreator(EulaViewLauncher eulaViewLauncher, KesKsnAgreementManager ksnAgreementManager)
        {
            Guard.ArgumentIsNotNull(eulaViewLauncher, nameof(eulaViewLauncher));
            Guard.ArgumentIsNotNull(ksnAgreementManager, nameof(ksnAgreementManager));
            
            _eulaViewLauncher = eulaViewLauncher;
            _ksnAgreementManager = ksnAgreementManager;
        }

        public PatchDataViewModel Create(
            PatchInfo patchInfo,
            PatchStatus realPatchStatus,
            IEnumerable<ApprovedAgreementInfo> approvedEulaList,
            KesEulaAgreementManager kesEulaAgreementManager)
        {
            Guard.Assert(_patchStatusToUiMap.ContainsKey(realPatchStatus), $"Patch status {realPatchStatus} is not supported on UI");

            var isKsnPrivateOn = _ksnAgreementManager.IsKsnPrivateOn();
            
            var needApproveKsnAgreement = false;
            Agreements.Ksn.KsnAgreementInfo patchKsnInfo = null;
            // KSN approval is checked only when private KSN is off and the patch carries KSN data;
            // otherwise patchKsnInfo stays null and no approval is requested.
            if (!isKsnPrivateOn && patchInfo.KsnAgreement.HasData)
            {
                Guard.Assert(patchInfo.KsnAgreement.Guids.Count == 2, "Should be 2 guid for KSN Agreements if HasData true");

                Tracer.TraceInformation($"Check if patch {patchInfo.Id} needs ksn approval");
                
                var currentKsnAgreement = _ksnAgreementManager.GetCurrentKsnAgreement();
                patchKsnInfo = _ksnAgreementManager.GetKsnAgreementInfoByPatchId(patchInfo.Id);
                
                Tracer.TraceInformation($"Current ksn requestId = {currentKsnAgreement.RequestId}, Current ksn statisticsId = {currentKsnAgreement.StatisticsId}");
                Tracer.TraceInformation($"Patch ksn request id = {patchKsnInfo.RequestId}, Patch ksn statisticsId = {patchKsnInfo.StatisticsId}");
                
                // Approval is needed when either patch identifier is non-blank and differs from
                // the current one, ignoring case; a blank patch identifier never triggers it.
                // Example: current RequestId "ab", patch RequestId "AB" and a blank patch
                // StatisticsId give false, while patch RequestId "cd" gives true.
                needApproveKsnAgreement =
                    (patchKsnInfo.RequestId.IsNotNullOrWhiteSpace() && !string.Equals(currentKsnAgreement.RequestId, patchKsnInfo.RequestId, StringComparison.InvariantCultureIgnoreCase))
                    || (patchKsnInfo.StatisticsId.IsNotNullOrWhiteSpace() && !string.Equals(currentKsnAgreement.StatisticsId, patchKsnInfo.StatisticsId, StringComparison.InvariantCultureIgnoreCase));

                Tracer.TraceInformation($"Patch {patchInfo.Id} needs ksn approval = {needApproveKsnAgreement}");
            }
            
            // True when some approved agreement has the patch's EULA id, or when the patch has no
            // EULA data at all.
            var isEulaAgreementAlreadyApprovedOrNotChanged = approvedEulaList.Any(x => x.AgreementId == patchInfo.Eula.Id) || !patchInfo.Eula.HasData;
            // Agreement info exists only for a patch with EULA data, and it is labelled with the
            // patch's update name.
            var eulaAgreementInfo = patchInfo.Eula.HasData
                ? new EulaAgreementInfo(patchInfo.Eula.Id, patchInfo.Eula.Text, patchInfo.UpdateName)
                : null;
            
            // Copies the patch fields as they are; only PatchStatus is translated, through the
            // status map, and the KSN and EULA results computed above are attached.
            return new PatchDataViewModel(_eulaViewLauncher)
            {
                IsCritical = patchInfo.Critical,
                Description = patchInfo.Description,
                Id = patchInfo.Id,
                InfoUrl = patchInfo.InfoUrl,
                IsInstallAlways = patchInfo.InstallAlways,
                InstallError = patchInfo.InstallError,
                InstallErrorText = patchInfo.InstallErrorText,
                InstallTime = patchInfo.InstallTime,
                KsnAgreementInfo = patchKsnInfo,
                NeedApproveKsnAgreement = needApproveKsnAgreement,
                ProductLocale = patchInfo.ProductLocale,
                ReleaseTime = patchInfo.ReleaseTime,
                PatchStatus = _patchStatusToUiMap[realPatchStatus],
                UpdateType = patchInfo.Type,
                IsUninstallable = patchInfo.Uninstallable,
                UpdateName = patchInfo.UpdateName,
                IsEulaAgreementAlreadyApprovedOrNotChanged = isEulaAgreementAlreadyApprovedOrNotChanged,
                EulaAgreementInfo = eulaAgreementInfo,
                KesEulaAgreementManager = kesEulaAgreementManager
            };
        }
    }
}
