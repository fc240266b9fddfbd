/*
 * A change expressed as a function that takes a configuration of type T and returns the modified
 * one.
 */
namespace NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest
{

public interface IConfigurationChangeRequest<T>
{
    T Apply(T configuration);
}

} // NorveVia.UI.Platform.Services.Settings.TaskManager2.ChangeRequest
