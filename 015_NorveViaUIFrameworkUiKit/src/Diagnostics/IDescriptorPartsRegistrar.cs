namespace NorveVia.UI.Framework.UiKit.Diagnostics;

/// <summary>
/// Регистратор частей описания в сервисе описания визуального дерева.
/// </summary>
public interface IDescriptorPartsRegistrar
{
    /// <summary>
    /// Registers this registrar's description parts in the given service.
    /// </summary>
    void RegisterTo(IVisualTreeDescriptorService service);
}
