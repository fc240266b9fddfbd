/*
 * Walks the user through each agreement that still needs an answer, one screen at a time, using a
 * linked list that is rebuilt on every Execute. Accept and Skip both move to the next node: Accept
 * records the agreement type and Skip removes it. Back returns to the previous node without
 * changing what was recorded. After the last node, the collected accepted types go to the base
 * class. If nothing needs asking, control goes straight to the preinstalled activation step.
 */
using System.Collections.Generic;
using NorveVia.Kis.BL.Contracts;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers.Oem;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.BL.Activation.Steps
{
  internal sealed class OemAcceptGdprAgreementStep : BaseOemAcceptAgreementsStep, IScenarioStep
                                                   , IOemAcceptGdprAgreementHandler
                                                   , IOemAcceptGdprBackNavigatableAgreementHandler
                                                   , IOemAcceptGdprSkippableAgreementHandler
  {
    /// <summary>
    /// Pairs an agreement with the UI state that is reported while that agreement is on screen.
    /// </summary>
    private sealed record AgreementInfo(AgreementType Type, HybridLicensingState State);

    /// <summary>
    /// Holds the agreements to ask, in display order.
    /// </summary>
    private readonly LinkedList<AgreementInfo> _agreements = new();
    /// <summary>
    /// Holds the types the user accepted during the current pass; MarkAsAccepted checks before
    /// adding, so there are no duplicates.
    /// </summary>
    private readonly List<AgreementType      > _acceptedAgreements = new();

    /// <summary>
    /// Stays null until the first agreement is shown, which is why Accept and Skip guard it.
    /// </summary>
    private LinkedListNode<AgreementInfo>? _currentAgreement;

    public void Execute()
    {
      // Clearing both lists makes a repeated Execute start a fresh pass instead of appending to
      // entries left from an earlier one.
      _acceptedAgreements.Clear();
      _agreements        .Clear();
      FillAgreements();

      // When the list is empty no state is reported, so the step has to move on by itself.
      if(!TryShowFirstAgreement())
      {
        Trace.TraceInformation("All agreements accepted");
        Controller.ExecuteStep(Guard.EnsureIsNotNull(ActivatePreinstalled));
      }
    }


    /// <see cref="IOemAcceptGdprAgreementHandler.Accept"/>
    bool IOemAcceptGdprAgreementHandler.Accept()
    {
      Guard.IsNotNull(_currentAgreement);

      MarkAsAccepted(_currentAgreement.Value.Type);
      // Next is null on the last node, and that null completes the step.
      ShowNextAgreementOrCompleteStep(_currentAgreement.Next);
      return true;
    }


    /// <see cref="IOemAcceptGdprBackNavigatableAgreementHandler.Back"/>
    bool IOemAcceptGdprBackNavigatableAgreementHandler.Back()
    {
      // Returns false on the first node, or when no agreement has been shown yet.
      if(!CanBack(out var previousAgreement)) return false;
      ShowAgreement(previousAgreement);
      return true;
    }


    /// <see cref="IOemAcceptGdprBackNavigatableAgreementHandler.CanBack"/>
    bool IOemAcceptGdprBackNavigatableAgreementHandler.CanBack()
    {
      return CanBack(out var _);
    }


    /// <see cref="IOemAcceptGdprSkippableAgreementHandler.Skip"/>
    bool IOemAcceptGdprSkippableAgreementHandler.Skip()
    {
      Guard.IsNotNull(_currentAgreement);

      // Skip can undo an earlier acceptance: accepting Eula, going Back, then skipping it leaves
      // Eula out of the list that is handed over.
      MarkAsNotAccepted(_currentAgreement.Value.Type);
      ShowNextAgreementOrCompleteStep(_currentAgreement.Next);
      return true;
    }


    private void FillAgreements()
    {
      // Dpdp is added only when Eula was actually added and the culture supports Dpdp, and its own
      // acceptance is not checked; if Eula is already accepted, neither Eula nor Dpdp is asked.
      if(AddAgreementIfNotAccepted(AgreementType.Eula, HybridLicensingState.OemEulaGdprAgreements)
      && Services.AgreementsManager.IsDpdpAgreementSupportedByCurrentCulture())
      {
        AddAgreement(AgreementType.Dpdp, HybridLicensingState.OemDpdpAgreement);
      }
      // In a TFU scenario only Eula, and possibly Dpdp, are asked.
      if(!Services.IsTfuScenario())
      {
        AddAgreementIfNotAccepted(AgreementType.NonGdprPrivacyPolicy    , HybridLicensingState.OemEulaAgreement        );
        AddAgreementIfNotAccepted(AgreementType.DataProcessingStatement , HybridLicensingState.OemPrivacyPolicyAgreement);
      }
    }


    /// <summary>
    /// Returns true only when the agreement was added, which FillAgreements uses to decide on Dpdp.
    /// </summary>
    private bool AddAgreementIfNotAccepted(AgreementType type, HybridLicensingState state)
    {
      if(Services.AgreementsManager.IsAgreementAccepted(type)) return false;
      AddAgreement(type, state);
      return true;
    }


    private void AddAgreement(AgreementType type, HybridLicensingState state)
    {
      _agreements.AddLast(new AgreementInfo(type, state));
    }


    private bool CanBack(out LinkedListNode<AgreementInfo>? previousAgreement)
    {
      previousAgreement = _currentAgreement?.Previous;
      return previousAgreement is not null;
    }


    private void MarkAsAccepted(AgreementType agreement)
    {
      if(_acceptedAgreements.Contains(agreement)) return;

      Trace.TraceInformation($"Adding {agreement} agreement in accepted list");
      _acceptedAgreements.Add(agreement);
    }


    private void MarkAsNotAccepted(AgreementType agreement)
    {
      if(!_acceptedAgreements.Contains(agreement)) return;

      Trace.TraceInformation($"Removing {agreement} agreement from accepted list");
      _acceptedAgreements.Remove(agreement);
    }


    private bool TryShowFirstAgreement()
    {
      if(_agreements.Count == 0 || _agreements.First is null)
      {
        return false;
      }

      // string.Join uses the record's generated ToString, so each logged entry shows both the type
      // and the state.
      Trace.TraceInformation($"Agreements to ask: {string.Join(", ", _agreements)}");

      ShowAgreement(_agreements.First);
      return true;
    }


    private void ShowNextAgreementOrCompleteStep(LinkedListNode<AgreementInfo>? nextAgreement)
    {
      if(nextAgreement is not null)
      {
        ShowAgreement(nextAgreement);
      }
      else
      {
        // Skipped agreements are not in this list; only accepted types are passed on.
        AcceptAgreementsAndExecuteNextStep(_acceptedAgreements);
      }
    }


    private void ShowAgreement(LinkedListNode<AgreementInfo> agreement)
    {
      // The current node is set before the state is reported, so later handler calls on this
      // instance act on this agreement.
      _currentAgreement = agreement;
      ReportState(_currentAgreement.Value.State, this);
    }
  }
}
