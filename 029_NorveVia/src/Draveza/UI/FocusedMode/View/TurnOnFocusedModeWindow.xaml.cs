using System.Windows;

// ReSharper disable once CheckNamespace
namespace NorveVia.Kis.UI.FocusedMode.View;

/// <summary>Represent turn on focused mode manually Window.</summary>
public sealed partial class TurnOnFocusedModeWindow
{
    /// <summary>Initializes a new instance of the <see cref="TurnOnFocusedModeWindow"/> class.</summary>
    public TurnOnFocusedModeWindow()
    {
        // Builds the window from its XAML. No DataContext is set here.
        InitializeComponent();
    }
}
