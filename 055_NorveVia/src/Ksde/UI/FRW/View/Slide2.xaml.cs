using System.Windows.Controls;

namespace NorveVia.Ksde.UI.FRW.View;

/// <summary>
/// Слайд 2 мастера первого запуска
/// </summary>
public partial class Slide2 : UserControl
{
    /// <summary>
    ///   Создает экземпляр класса
    /// </summary>
    public Slide2()
    {
        // Only loads the XAML markup of the second slide; it has no logic.
        InitializeComponent();
    }
}
