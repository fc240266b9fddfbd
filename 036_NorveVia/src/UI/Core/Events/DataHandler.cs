/*
 * Holds one shared do-nothing DataEventHandler<T> instance for each type argument.
 */
namespace NorveVia.UI.Core.Events
{
    public static class DataHandler<T>
    {
        public static readonly DataEventHandler<T> Empty = delegate
        {
        };
    }
}
