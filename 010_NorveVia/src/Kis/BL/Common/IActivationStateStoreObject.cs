/*
 * An object that writes its own activation state into a given IActivationStateStorage.
 */
namespace NorveVia.Kis.BL.Common
{
    internal interface IActivationStateStoreObject
    {
        void StoreState(IActivationStateStorage storage);
    }
}
