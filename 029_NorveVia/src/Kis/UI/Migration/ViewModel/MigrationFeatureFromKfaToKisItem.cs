/*
 * Pairs a migration feature with two flags that record whether it is available in Kfa and in Kis.
 */
using NorveVia.Kis.UI.Migration.UserControls;

namespace NorveVia.Kis.UI.Migration.ViewModel;

public class MigrationFeatureFromKfaToKisItem
{
    public MigrationFeaturesFromKfaToKis Feature { get; set; }
    public bool IsAvailableKfa { get; set; }
    public bool IsAvailableKis { get; set; }
}
