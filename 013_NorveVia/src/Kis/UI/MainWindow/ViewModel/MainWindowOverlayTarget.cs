/*
 * Main window elements an overlay can target; currently only one.
 */
namespace NorveVia.Kis.UI.MainWindow.ViewModel;

public enum MainWindowOverlayTarget
{
  MarketplaceButton
}
