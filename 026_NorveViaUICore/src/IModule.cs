namespace NorveVia.UI.Core;
/// <summary>
/// Interface to setup dependency injection for a project.
/// </summary>
public interface IModule
{
    /// <summary>
    /// Registers DI container services.
    /// </summary>
    void Register();
}
