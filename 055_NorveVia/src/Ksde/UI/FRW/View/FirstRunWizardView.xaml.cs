using System.Windows.Controls;
using NorveVia.Ksde.UI.Services.ViewNavigation;

namespace NorveVia.Ksde.UI.FRW.View;

/// <summary>
/// Представление мастера первого запуска 
/// </summary>
public partial class FirstRunWizardView : UserControl, INavigatableInBlockedMode
{
    /// <summary>
    ///   Создает экземпляр класса
    /// </summary>
    public FirstRunWizardView()
    {
        // Only loads the XAML markup; beyond the INavigatableInBlockedMode marker the class adds
        // no logic.
        InitializeComponent();
    }
}
