/*
 * Implements the agreement-wizard and agreement-controller interfaces with inert members. Actions
 * do nothing, queries answer false or empty, and the properties keep their default values.
 */
using System;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Bootstrapping
{
   public class TfuAgreementsWizardViewModelStub : ITfuWizardController, ITfuController
   {
      #region TfuAgreementsWizardViewModel

      /// <summary>
      /// These get-only auto-properties have no initializer, so TierName and CurrentPage stay null
      /// and ShouldShowAgreementsInSeparatedPages stays false.
      /// </summary>
      public string                 TierName                        { get; }
      public bool                   ShouldShowAgreementsInSeparatedPages { get; }

      public void ShowAgreementForRead(AgreementType agreementType)
      {
      }

      public bool IsAgreementChanged(AgreementType agreementType)
      {
         return false;
      }

      public void AcceptAgreement(AgreementType agreementType)
      {
      }

      public bool IsFirstAgreementForAccept(AgreementType agreementType)
      {
         return false;
      }

      public void Continue()
      {
      }

      public void Back()
      {
      }

      public void ShowAgreementsForRead()
      {
      }

      public bool              CanBack()                 => false;
      /// <summary>
      /// Returns a zero-length array rather than null, so callers can iterate the result without a
      /// null check.
      /// </summary>
      public AgreementType[]   GetAgreementsForRead()    => Array.Empty<AgreementType>();
      public BaseViewModel     CurrentPage               { get; }
      /// <summary>
      /// This class never raises the event and gives it no initial handler, so it stays null until
      /// something subscribes.
      /// </summary>
      public event Action      Finished;

      #endregion
   }
}
