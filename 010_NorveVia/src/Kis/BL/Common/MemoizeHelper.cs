namespace NorveVia.Kis.BL.Common
{
    /// <summary>
    /// Builds each shared step of one scenario graph once. A step is known by its type together
    /// with the key it is asked for: the given key (null is a key of its own), or the builder itself
    /// when no key is given. The slot is registered before its builder runs and the builder writes
    /// the step straight into it, so a getter that the builder calls and that leads back to the same
    /// step gets the instance already assigned instead of building a second one.
    /// </summary>
    internal sealed class MemoizeHelper
    {
        private sealed class Slot<T>
        {
            public T Value;
        }

        private static readonly object NullKey = new object();

        private readonly Dictionary<(Type, object), object> _slots = new Dictionary<(Type, object), object>();

        public T Memoize<T>(MemoizeExpression<T> build) => Memoize(build, build);

        /// <summary>
        /// The step is known by the pair of keys, each null being a key of its own.
        /// </summary>
        public T Memoize<T>(object firstKey, object secondKey, MemoizeExpression<T> build) =>
            Memoize((firstKey ?? NullKey, secondKey ?? NullKey), build);

        public T Memoize<T>(object key, MemoizeExpression<T> build)
        {
            Guard.ArgumentIsNotNull(build, nameof(build));

            var slotKey = (typeof(T), key ?? NullKey);
            if (_slots.TryGetValue(slotKey, out var existing))
            {
                return ((Slot<T>)existing).Value;
            }

            var slot = new Slot<T>();
            _slots.Add(slotKey, slot);
            build(out slot.Value);
            return slot.Value;
        }
    }
}
