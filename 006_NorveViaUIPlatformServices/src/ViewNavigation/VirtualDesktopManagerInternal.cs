/*
 * Wraps one of several shell virtual desktop manager interfaces behind two delegates,
 * GetCurrentDesktop and SwitchDesktop, so callers never touch the interface itself. Each
 * constructor takes one interface shape, checks it for null, logs which shape was chosen, and
 * binds both delegates to calls on that instance. The parameterless constructor binds delegates
 * that return null and do nothing. The constructor taking two managers routes switching through
 * the nested W11VirtualDesktopManager, which picks one of its managers from the OS build number
 * and swallows COM failures. In the other constructors, failures from the manager reach whoever
 * invokes the delegate.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    using System;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Wrapper for internal windows virtual desktop manager
    /// </summary>
    internal sealed class VirtualDesktopManagerInternal
    {
        /// <summary>
        /// Shared with the nested class, so its switch steps and failures are logged under the same
        /// component name.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("VirtualDesktops");

        /// <summary>
        /// Set only by the constructor that takes the 22000 and 22449 managers; it stays null for
        /// every other constructor, whose delegates never read it.
        /// </summary>
        private readonly W11VirtualDesktopManager _w11VirtualDesktopManager;

        /// <summary>
        /// Create empty <see cref="VirtualDesktopManagerInternal"/> service that does nothing.
        /// </summary>
        public VirtualDesktopManagerInternal()
        {
            // The creator returns an instance built here when no manager interface can be
            // obtained: the current desktop reads as a null Guid and switch requests are ignored.
            GetCurrentDesktop = () => null;
            SwitchDesktop = (Guid desktop) => { };
        }

        /// <summary>
        /// Create <see cref="VirtualDesktopManagerInternal"/> service as COM wrapper of <see cref="IVirtualDesktopManagerInternal1"/>.
        /// </summary>
        /// <param name="manager"><see cref="IVirtualDesktopManagerInternal1"/> instance.</param>
        public VirtualDesktopManagerInternal(IVirtualDesktopManagerInternal1 manager)
        {
            Guard.IsNotNull(manager, "manager != null", nameof(manager));

            Tracer.TraceInformation("Constructor with IVirtualDesktopManagerInternal1");

            // The null-conditional turns a null desktop from the manager into a null Guid instead
            // of an exception.
            GetCurrentDesktop = () => manager.GetCurrentDesktop()?.GetId();
            // SwitchDesktop takes a desktop object, not a Guid, so the id is resolved through
            // FindDesktop first; this shape's FindDesktop takes the id by reference, so the
            // lambda's own parameter is passed.
            SwitchDesktop = (desktopId) => manager.SwitchDesktop(manager.FindDesktop(ref desktopId));
        }

        /// <summary>
        /// Create <see cref="VirtualDesktopManagerInternal"/> service as COM wrapper of <see cref="IVirtualDesktopManagerInternal2"/>.
        /// </summary>
        /// <param name="manager"><see cref="IVirtualDesktopManagerInternal2"/> instance.</param>
        public VirtualDesktopManagerInternal(IVirtualDesktopManagerInternal2 manager)
        {
            Guard.IsNotNull(manager, "manager != null", nameof(manager));

            Tracer.TraceInformation("Constructor with IVirtualDesktopManagerInternal2");

            GetCurrentDesktop = () =>  manager.GetCurrentDesktop()?.GetId();
            SwitchDesktop = (desktopId) => manager.SwitchDesktop(manager.FindDesktop(ref desktopId));
        }

        /// <summary>
        /// Create <see cref="VirtualDesktopManagerInternal"/> service as COM wrapper of <see cref="IVirtualDesktopManagerInternal22000"/>.
        /// </summary>
        /// <param name="manager22000"><see cref="IVirtualDesktopManagerInternal22000"/> instance.</param>
        /// <param name="manager22449"><see cref="IVirtualDesktopManagerInternal22449"/> instance.</param>
        public VirtualDesktopManagerInternal(IVirtualDesktopManagerInternal22000 manager22000, IVirtualDesktopManagerInternal22449 manager22449)
        {
            Guard.IsNotNull(manager22000, "manager22000 != null", nameof(manager22000));
            Guard.IsNotNull(manager22449, "manager22449 != null", nameof(manager22449));

            Tracer.TraceInformation("Constructor with IVirtualDesktopManagerInternal3");

            _w11VirtualDesktopManager = new W11VirtualDesktopManager(manager22000, manager22449);

            // This shape's GetCurrentDesktop takes a handle argument, passed as zero here.
            GetCurrentDesktop = () => manager22000.GetCurrentDesktop(IntPtr.Zero)?.GetId();
            // Switching goes through the helper, which chooses between the two managers and logs
            // and drops COM failures instead of throwing.
            SwitchDesktop = (desktopId) => _w11VirtualDesktopManager.SwitchDesktop(desktopId);
        }

        /// <summary>
        /// Create <see cref="VirtualDesktopManagerInternal"/> service as COM wrapper of <see cref="IVirtualDesktopManagerInternal22H2"/>.
        /// </summary>
        /// <param name="manager"><see cref="IVirtualDesktopManagerInternal22H2"/> instance.</param>
        public VirtualDesktopManagerInternal(IVirtualDesktopManagerInternal22H2 manager)
        {
            Guard.IsNotNull(manager, "manager != null", nameof(manager));

            Tracer.TraceInformation("Constructor with IVirtualDesktopManagerInternal22H2");

            GetCurrentDesktop = () => manager.GetCurrentDesktop()?.GetId();
            // Unlike the two oldest shapes, FindDesktop here takes the Guid by value.
            SwitchDesktop = (desktopId) => manager.SwitchDesktop(manager.FindDesktop(desktopId));
        }

        /// <summary>
        /// Create <see cref="VirtualDesktopManagerInternal"/> service as COM wrapper of <see cref="IVirtualDesktopManagerInternal23H2"/>.
        /// </summary>
        /// <param name="manager"><see cref="IVirtualDesktopManagerInternal23H2"/> instance.</param>
        public VirtualDesktopManagerInternal(IVirtualDesktopManagerInternal23H2 manager)
        {
            Guard.IsNotNull(manager, "manager != null", nameof(manager));

            Tracer.TraceInformation("Constructor with IVirtualDesktopManagerInternal23H2");

            GetCurrentDesktop = () => manager.GetCurrentDesktop()?.GetId();
            SwitchDesktop = (desktopId) => manager.SwitchDesktop(manager.FindDesktop(desktopId));
        }

        /// <summary>
        /// Create <see cref="VirtualDesktopManagerInternal"/> service as COM wrapper of <see cref="IVirtualDesktopManagerInternal24H2"/>.
        /// </summary>
        /// <param name="manager"><see cref="IVirtualDesktopManagerInternal24H2"/> instance.</param>
        public VirtualDesktopManagerInternal(IVirtualDesktopManagerInternal24H2 manager)
        {
            Guard.IsNotNull(manager, "manager != null", nameof(manager));

            Tracer.TraceInformation("Constructor with IVirtualDesktopManagerInternal24H2");

            GetCurrentDesktop = () => manager.GetCurrentDesktop()?.GetId();
            SwitchDesktop = (desktopId) => manager.SwitchDesktop(manager.FindDesktop(desktopId));
        }

        /// <summary>
        /// Gets function that returns the <see cref="Guid"/> of the current desktop.
        /// </summary>
        public Func<Guid?> GetCurrentDesktop { get; private set; }

        /// <summary>
        /// Gets function that switches the current desktop by specified <see cref="Guid"/>.
        /// </summary>
        public Action<Guid> SwitchDesktop { get; private set; }

        /// <summary>
        /// FindDesktop and SwitchDesktop pick the 22449 manager or the 22000 manager by the same
        /// flag, so a lookup and its switch always go to the same manager. Any exception from
        /// either COM call is caught, logged and turned into a null result or an early return.
        /// </summary>
        private sealed class W11VirtualDesktopManager
        {
            private readonly IVirtualDesktopManagerInternal22000 _manager22000;

            private readonly IVirtualDesktopManagerInternal22449? _manager22449;

            /// <summary>
            /// True only when the OS build number is known and is at least 22449; it is fixed at
            /// construction, so later calls never re-check the version.
            /// </summary>
            private readonly bool _isOlder22449;

            public W11VirtualDesktopManager(IVirtualDesktopManagerInternal22000 manager22000, IVirtualDesktopManagerInternal22449? manager22449)
            {
                Guard.ArgumentIsNotNull(manager22000, null, nameof(manager22000));
                Guard.ArgumentIsNotNull(manager22449, null, nameof(manager22449));

                _manager22000 = manager22000;
                _manager22449 = manager22449;

                // Example: build 22621 gives true and routes calls to the 22449 manager; build
                // 22000, or a provider that returns null, gives false and routes them to the 22000
                // manager.
                int? buildNumber = (int?)OsVersionInfoProvider.GetOSVersion()?.Value.Build;
                _isOlder22449 = buildNumber.HasValue && buildNumber.Value >= 22449;
            }

            public void SwitchDesktop(Guid desktopId)
            {
                Tracer.TraceInformation($"Switch desktop id: {desktopId}");

                // A null desktop means either that the id was not found or that the lookup threw;
                // both end the switch with only a trace line.
                IVirtualDesktop3? desktop = FindDesktop(desktopId);

                if (desktop == null)
                {
                    Tracer.TraceInformation("Desktop is null");
                    return;
                }

                SwitchDesktop(desktop);
            }

            private IVirtualDesktop3? FindDesktop(Guid desktopId)
            {
                if (_isOlder22449)
                {
                    try
                    {
                        // The null-forgiving operator rests on the constructor's guard on the
                        // 22449 manager.
                        return _manager22449!.FindDesktop(desktopId);
                    }
                    catch
                    {
                        Tracer.TraceInformation("FindDesktop v22449 fault");
                        return null;
                    }
                }

                // Reached when the flag is false, including when the build number could not be
                // read.
                try
                {
                    return _manager22000.FindDesktop(desktopId);
                }
                catch
                {
                    Tracer.TraceInformation("FindDesktop v22000 fault");
                    return null;
                }
            }

            /// <summary>
            /// Takes the desktop object returned by FindDesktop; every path returns normally, so a
            /// COM failure never reaches the caller.
            /// </summary>
            private void SwitchDesktop(IVirtualDesktop3 desktop)
            {
                if (_isOlder22449)
                {
                    try
                    {
                        // Both manager shapes take a handle as the first argument; zero is passed,
                        // as in the 22000 GetCurrentDesktop call.
                        _manager22449!.SwitchDesktop(IntPtr.Zero, desktop);
                        return;
                    }
                    catch
                    {
                        Tracer.TraceInformation("SwitchDesktop v22449 fault");
                        return;
                    }
                }

                try
                {
                    _manager22000.SwitchDesktop(IntPtr.Zero, desktop);
                    return;
                }
                catch
                {
                    Tracer.TraceInformation("SwitchDesktop v22000 fault");
                    return;
                }
            }
        }
    }
}
