/*
 * Offers the non-GDPR agreements on a single screen. Execute reports that screen only while Eula
 * is unaccepted; otherwise it goes straight to the preinstalled activation step. Through the
 * handler, the screen asks for the agreements still pending, and whatever set it accepts is
 * forwarded to the base class.
 */
using System.Collections.Generic;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers.Oem;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.BL.Activation.Steps
{
  internal sealed class OemAcceptNonGdprAgreementsStep : BaseOemAcceptAgreementsStep, IScenarioStep, IOemAcceptNonGdprAgreementsHandler
  {
    public void Execute()
    {
      if(!Services.AgreementsManager.IsAgreementAccepted(AgreementType.Eula))
      {
        ReportState(HybridLicensingState.OemNonGdprAgreement, this);
      }
      else
      {
        Controller.ExecuteStep(ActivatePreinstalled);
      }
    }


    /// <see cref="IOemAcceptNonGdprAgreementsHandler.AcceptAgreements"/>
    bool IOemAcceptNonGdprAgreementsHandler.AcceptAgreements(IEnumerable<AgreementType> agreements)
    {
      // The caller's set is passed on unchanged; it is not checked against GetAgreementsForAccept.
      AcceptAgreementsAndExecuteNextStep(agreements);
      return true;
    }


    /// <see cref="IOemAcceptNonGdprAgreementsHandler.GetAgreementsForAccept"/>
    IEnumerable<AgreementType> IOemAcceptNonGdprAgreementsHandler.GetAgreementsForAccept()
    {
      // Eula is always a candidate and TFU drops the other two. Each candidate is filtered by its
      // accepted status, so in TFU with Eula accepted the list is empty.
      var agreementsForAccept = new List<AgreementType>();
      AddAgreement(AgreementType.Eula);
      if(!Services.IsTfuScenario())
      {
        AddAgreement(AgreementType.NonGdprPrivacyPolicy);
        AddAgreement(AgreementType.DataProcessingStatement);
      }

      return agreementsForAccept;

      void AddAgreement(AgreementType agreementType)
      {
        if(!Services.AgreementsManager.IsAgreementAccepted(agreementType))
        {
          agreementsForAccept.Add(agreementType);
        }
      }
    }
  }
}
