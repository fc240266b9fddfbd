/*
 * Read-only tile state, plus an OrderNumber that callers may reassign.
 */
namespace NorveVia.Kis.UI.Shell.ViewModel;

public interface ITileViewModel
{
    string TileName { get; }
    bool IsBlocked { get; }
    bool IsVisible { get;  }
    bool IsInPromoState { get; }
    int OrderNumber { get; set; }
}
