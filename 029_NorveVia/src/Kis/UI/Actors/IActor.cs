/*
 * An actor handles each delivered Message through its OnMessage method.
 */
namespace NorveVia.Kis.UI.Actors;

public interface IActor
{
    void OnMessage(Message message);
}
