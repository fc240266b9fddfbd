using System.Windows.Controls;

namespace NorveVia.Ksde.UI.FRW.View;

/// <summary>
/// Слайд 3 мастера первого запуска
/// </summary>
public partial class Slide3 : UserControl
{
    /// <summary>
    ///   Создает экземпляр класса
    /// </summary>
    public Slide3()
    {
        // Only loads the XAML markup of the third slide; it has no logic.
        InitializeComponent();
    }
}
