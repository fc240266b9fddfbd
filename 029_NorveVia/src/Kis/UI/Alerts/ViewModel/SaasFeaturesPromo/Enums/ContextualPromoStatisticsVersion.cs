/*
 * Selects which of two statistics versions the contextual promos use.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo.Enums;

public enum ContextualPromoStatisticsVersion
{
    V1,
    V2
}
