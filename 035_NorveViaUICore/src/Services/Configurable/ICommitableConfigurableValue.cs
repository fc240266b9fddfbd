/*
 * A configurable value that adds an explicit Commit step to IConfigurableValue.
 */
namespace NorveVia.UI.Core.Services.Configurable;

public interface ICommitableConfigurableValue<T> : IConfigurableValue<T>
{
    void Commit();
}
