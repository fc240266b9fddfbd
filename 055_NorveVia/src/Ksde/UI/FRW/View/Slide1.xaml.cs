using System.Windows.Controls;

namespace NorveVia.Ksde.UI.FRW.View;

/// <summary>
/// Слайд 1 мастера первого запуска
/// </summary>
public partial class Slide1 : UserControl
{
    /// <summary>
    ///   Создает экземпляр класса
    /// </summary>
    public Slide1()
    {
        // Only loads the XAML markup of the first slide; it has no logic.
        InitializeComponent();
    }
}
