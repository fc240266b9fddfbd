// Stand-in for SharpVectors' DOM event contracts that part 008's IEventTargetSupport extends: written from this project's callers; the real library is not served here.
namespace SharpVectors.Dom.Events
{
    /// <summary>
    /// A DOM event. No caller reads its members.
    /// </summary>
    public interface IEvent
    {
    }

    /// <summary>
    /// Something DOM events are sent to. No caller reads its members.
    /// </summary>
    public interface IEventTarget
    {
    }
}
