/*
 * Carries the previous and current value of a changed MutableParameter; the constructor takes them
 * by position, old first.
 */
namespace NorveVia.UI.Framework.Storage.Mutable
{
    public sealed class MutableParameterChangedArguments<TValue>
    {
        internal MutableParameterChangedArguments(TValue oldValue, TValue newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public TValue OldValue { get; }

        public TValue NewValue { get; }
    }
}
