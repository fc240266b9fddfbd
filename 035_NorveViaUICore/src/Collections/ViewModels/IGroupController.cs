namespace NorveVia.UI.Core.Collections.ViewModels;

/// <summary>
/// Контроллер
/// </summary>
public interface IGroupController : ISelectionController
{
    /// <summary>
    /// Состояние группы
    /// </summary>
    bool IsExpanded(int index);

    /// <summary>
    /// Записать состояние группы
    /// </summary>
    void SetExpandedState(int index, bool isExpanded, IVirtualSource items = null);

    /// <summary>
    /// Raised with the same arguments that SetExpandedState receives.
    /// </summary>
    event ItemExpandedStateChanged? ItemExpandedStateChanged;

    /// <summary>
    /// Called before a group is expanded. IVirtualSource offers OnBeginExpanding as a hook for this
    /// step.
    /// </summary>
    void BeginExpanding(IVirtualGroup group);
}
