using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer.UnwantedFilesNodes.MarkAreaDecider;

/// <summary>
/// Он говорит можно ли отмечать директорию
/// </summary>
public interface IMarkAreaDecider {
    /// <summary>
    /// Дай информацию об области, и принятое решение можно ли её отметить
    /// </summary>
    bool NeedToMark(AreaInfo areaInfo);
}
