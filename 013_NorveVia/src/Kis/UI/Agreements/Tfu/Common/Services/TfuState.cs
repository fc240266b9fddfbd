/*
 * States of the Tfu agreements flow: welcome, reading individual agreements, GDPR accept states,
 * combined acceptance and finished.
 */
namespace NorveVia.Kis.UI.Agreements.Tfu.Common.Services;

public enum TfuState
{
  NotStarted,

  Welcome,

  AgreementsForRead,
  EulaForRead,
  DpdpForRead,
  KsnForRead,
  MarketingForRead,
  MyDaldarioForRead,
  MyDaldarioDeclineConfirmation,

  AntispamForRead,
  KdoForRead,

  // States for GDPR scenario
  GdprDpdpForAcceptOnly,
  GdprKsnForAccept,
  GdprMarketingForAccept,
  GdprMyDaldarioForAccept,
  GdprKdoForAccept,
  GdprEulaForAcceptOnly,

  AgreementsForAccept,
  AgreementForAcceptCheckBox,

  Finished
}
