/*
 * A publisher exposes the actor references that subscribe to it.
 */
namespace NorveVia.Kis.UI.Actors;

public interface IPublisher
{
    ActorRefs Subscribers { get; }
}
