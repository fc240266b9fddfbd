/*
 * Code-behind for a user control whose layout is defined in XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Kart.UI.Registration.Controls;

public sealed partial class RegistrationControl : UserControl
{
    /// <summary>
    /// InitializeComponent loads the control's XAML into this instance.
    /// </summary>
    public RegistrationControl() => this.InitializeComponent();
}
