/*
 * Observer of the Tfu agreements flow. It has one callback per stage, many of them carrying the
 * agreement involved, and a query for whether an agreement is accepted.
 */
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.UI.Agreements.Tfu.Common.Services;

public interface ITfuStateObserver
{
  bool IsAgreementAccepted(AgreementType agreementType);

  void OnWelcome();
  void OnAgreementsForRead();
  void OnAgreementForRead(AgreementType agreementType);
  void OnAgreementForAccept(AgreementType agreementType);
  void OnAgreementForAcceptOnly(AgreementType agreementType);
  void OnAgreementsForAccept();
  void OnAgreementDeclineConfirmation(AgreementType agreementType);
  void OnFinished();
}
