namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer.UnwantedFilesNodes;

/// <summary>
/// Если необходимо, чтобы о том, что были изменены обещанные для очистки директории, сообщили
/// </summary>
public interface IUnwantedFilesCheckedObserver {
    /// <summary>
    /// Область обещанной для отметки очистки изменилась
    /// </summary>
    void CheckedAreaChanged();
}
