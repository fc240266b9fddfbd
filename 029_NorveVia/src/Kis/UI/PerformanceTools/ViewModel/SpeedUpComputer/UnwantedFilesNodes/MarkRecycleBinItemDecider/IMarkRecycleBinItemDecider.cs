using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer.UnwantedFilesNodes.MarkRecycleBinItemDecider;

/// <summary>
/// Обещает вовремя сказать, можно ли отмечать файлы из корзины
/// </summary>
public interface IMarkRecycleBinItemDecider {
    /// <summary>
    /// Решает, можно ли отметить элемент корзины
    /// </summary>
    bool NeedToMark(FileEntry recycleBinItem);
}
