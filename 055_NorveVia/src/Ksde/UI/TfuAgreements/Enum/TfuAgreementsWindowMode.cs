/*
 * Three page modes for the agreements window: decision, Eula and Ksn.
 */
namespace NorveVia.Ksde.UI.TfuAgreements.Enum;

public enum TfuAgreementsWindowMode
{
    DecisionPage,
    EulaPage,
    KsnPage,
}
