using System;
using System.Collections.Generic;
using System.Linq;

namespace NorveVia.UI.Framework.Events
{
    /// <summary>
    /// An event of <see cref="Action{T}"/> handlers whose targets are held weakly. Handlers whose
    /// target has been collected are dropped, and <see cref="HandlerCollected"/> is raised for each.
    /// </summary>
    public sealed class WeakAction<T>
    {
        private readonly List<Entry> _entries = new List<Entry>();

        public event Action HandlerCollected;

        public int HandlersCount
        {
            get
            {
                lock (_entries)
                {
                    RemoveCollected();
                    return _entries.Count;
                }
            }
        }

        public void Subscribe(Action<T> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }

            lock (_entries)
            {
                _entries.Add(new Entry(handler));
            }
        }

        public void Unsubscribe(Action<T> handler)
        {
            lock (_entries)
            {
                var index = _entries.FindLastIndex(entry => entry.Is(handler));
                if (index >= 0)
                {
                    _entries.RemoveAt(index);
                }
            }
        }

        public void Invoke(T argument)
        {
            Entry[] entries;
            lock (_entries)
            {
                RemoveCollected();
                entries = _entries.ToArray();
            }

            foreach (var entry in entries)
            {
                entry.Invoke(argument);
            }
        }

        private void RemoveCollected()
        {
            int removed = _entries.RemoveAll(entry => !entry.IsAlive);
            for (int i = 0; i < removed; i++)
            {
                HandlerCollected?.Invoke();
            }
        }

        private sealed class Entry
        {
            private readonly WeakReference _target;
            private readonly Action<T> _staticHandler;
            private readonly System.Reflection.MethodInfo _method;

            public Entry(Action<T> handler)
            {
                _method = handler.Method;
                if (handler.Target == null)
                {
                    _staticHandler = handler;
                }
                else
                {
                    _target = new WeakReference(handler.Target);
                }
            }

            public bool IsAlive => _staticHandler != null || _target.IsAlive;

            public bool Is(Action<T> handler) => handler.Method == _method && (_staticHandler != null ? handler.Target == null : ReferenceEquals(handler.Target, _target.Target));

            public void Invoke(T argument)
            {
                if (_staticHandler != null)
                {
                    _staticHandler(argument);
                    return;
                }

                var target = _target.Target;
                if (target != null)
                {
                    ((Action<T>)Delegate.CreateDelegate(typeof(Action<T>), target, _method))(argument);
                }
            }
        }
    }

    public static class WeakEventFactory
    {
        public static WeakAction<T> CreateForAction<T>() => new WeakAction<T>();
    }
}
