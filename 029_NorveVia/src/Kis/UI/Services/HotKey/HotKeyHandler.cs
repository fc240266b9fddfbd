/*
 * Base class for one global hot key. Subclasses supply the key identity, the key combination and
 * the action. The base class keeps an activity flag and raises IsActiveChanged whenever that flag
 * actually flips, so a host can register or unregister the key.
 */
using System;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;
using NorveVia.UI.Common.Log;

namespace NorveVia.Kis.UI.Services.HotKey
{
    public abstract class HotKeyHandler
    {
        private bool _isActive;


        protected readonly ComponentTracer Tracer;

        public abstract HotKeyId HotKeyId { get; }
        public abstract KeyModifierFlags Modifiers { get; }
        public abstract VirtualKey VirtualKey { get; }

        public event EventHandler IsActiveChanged;


        protected HotKeyHandler()
        {
            // Each instance gets its own tracer under the hot key component, tied to this object.
            Tracer = ComponentTracer.Get($"{TraceComponents.HotKey}", this);
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            protected set
            {
                // Setting the same value does nothing, so the event fires only on a real change.
                if (_isActive == value)
                {
                    return;
                }

                Tracer.TraceInformation($"IsActive changed from {_isActive} to {value}");
                _isActive = value;
                IsActiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public abstract void Execute();


        public override string ToString()
        {
            return $"HotKeyId: {HotKeyId}; Modifiers: {Modifiers}; VirtualKey: {VirtualKey}";
        }
    }
}
