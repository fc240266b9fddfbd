/*
 * Keeps a checked-for-removal flag per application id, plus a query for whether an id has any
 * stored state.
 */
namespace NorveVia.Setup.UI.Services.IncompatibleSoftware
{
    public interface IIncompatibleApplicationIsCheckedForRemoveStateHolder
    {
        bool this[string applicationId] { get; set; }

        bool HasDefinedStateForApplication(string appId);
    }
}
