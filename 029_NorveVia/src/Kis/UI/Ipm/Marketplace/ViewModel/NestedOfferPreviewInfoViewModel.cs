/*
 * Holds a nested offer's product name and optional icon for display.
 */
using System.Windows.Media;

namespace NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;

public record NestedOfferPreviewInfoViewModel(
    string ProductName,
    ImageSource? ProductIcon
);
