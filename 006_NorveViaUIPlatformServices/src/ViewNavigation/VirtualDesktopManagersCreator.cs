/*
 * Builds the shell's virtual desktop manager objects through COM. The public manager is created
 * directly from its class id and returned as an Option that is empty on failure. The internal
 * manager needs the immersive shell first. The shell is then asked for the internal service under
 * successive interface ids, oldest shape first, and the first request that succeeds is wrapped in
 * the matching VirtualDesktopManagerInternal constructor. Each failure is passed to
 * VirtualDesktopManager.ProcessCreationException with the interface and class ids tried. When
 * nothing succeeds, the caller gets the do-nothing wrapper rather than null.
 */
namespace NorveVia.UI.Platform.Services.ViewNavigation
{
    using System;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.SystemInfo;

    /// <summary>
    /// Provides windows virtual desktop managers.
    /// </summary>
    internal static class VirtualDesktopManagersCreator
    {
        /// <summary>
        /// Activator.CreateInstance starts the COM object for the class id, and the cast then
        /// requests IVirtualDesktopManager; a missing class or interface lands in the catch.
        /// </summary>
        internal static Option<IVirtualDesktopManager> CreateVirtualDesktopManagerPublic()
        {
            try
            {
                var type = Type.GetTypeFromCLSID(VirtualDesktopManagerGuids.CLSID_VirtualDesktopManager)!;
                var virtualDesktopManager = (IVirtualDesktopManager) Activator.CreateInstance(type)!;
                Guard.IsNotNull(virtualDesktopManager, "manager != null", nameof(virtualDesktopManager));

                return Option.FromReference(virtualDesktopManager);
            }
            catch (Exception ex)
            {
                VirtualDesktopManager.ProcessCreationException<IVirtualDesktopManager>(ex, typeof(IVirtualDesktopManager).GUID, VirtualDesktopManagerGuids.CLSID_VirtualDesktopManager);
            }

            // Reached only after the catch, since a successful creation returns inside the try.
            return Option.None<IVirtualDesktopManager>();
        }

        /// <summary>
        /// Never returns null: with no shell, or when every interface attempt fails, it returns the
        /// wrapper from the parameterless constructor.
        /// </summary>
        internal static VirtualDesktopManagerInternal CreateVirtualDesktopManagerInternal()
        {
            if (!TryCreateShell(out var shell))
                return new VirtualDesktopManagerInternal();

            // Attempts run in this order and stop at the first success, each reusing the same out
            // variable; every failed attempt is reported through its own catch before the next one
            // runs, so one success may follow several reported failures.
            if (!TryCreateVirtualDesktopManagerInternal1(shell, out var manager))
                if (!TryCreateVirtualDesktopManagerInternal2(shell, out manager))
                    if (!TryCreateVirtualDesktopManagerInternal22000_22449(shell, out manager))
                        if (!TryCreateVirtualDesktopManagerInternal22H2(shell, out manager))
                            if (!TryCreateVirtualDesktopManagerInternal23H2(shell, out manager))
                                return new VirtualDesktopManagerInternal();

            return manager;
        }

        /// <summary>
        /// The immersive shell is the service provider that every internal-manager attempt queries,
        /// so none of them can run without it.
        /// </summary>
        private static bool TryCreateShell(out IServiceProvider10 shell)
        {
            try
            {
                var type = Type.GetTypeFromCLSID(VirtualDesktopManagerGuids.CLSID_ImmersiveShell)!;
                shell = (IServiceProvider10) Activator.CreateInstance(type)!;
                Guard.IsNotNull(shell, "shell != null", nameof(shell));

                return true;
            }
            catch (Exception ex)
            {
                VirtualDesktopManager.ProcessCreationException<IServiceProvider10>(ex, typeof(IServiceProvider10).GUID, VirtualDesktopManagerGuids.CLSID_ImmersiveShell);

                // The out parameter must be assigned on every path, so failure stores null and
                // returns false; the caller reads shell only after a true result.
                shell = null!;
                return false;
            }
        }

        /// <summary>
        /// The service query, the cast to the interface and the wrapper construction all sit inside
        /// the try, so a failed query or cast returns false instead of throwing.
        /// </summary>
        private static bool TryCreateVirtualDesktopManagerInternal1(IServiceProvider10 shell, out VirtualDesktopManagerInternal manager)
        {
            try
            {
                var serviceId = VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal;
                var interfaceId = VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal1;
                var vdm = (IVirtualDesktopManagerInternal1) shell.QueryService(ref serviceId, ref interfaceId);
                manager = new VirtualDesktopManagerInternal(vdm);

                return true;
            }
            catch (Exception ex)
            {
                VirtualDesktopManager.ProcessCreationException<IVirtualDesktopManagerInternal1>(ex, VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal1, VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal);

                manager = null!;
                return false;
            }
        }

        private static bool TryCreateVirtualDesktopManagerInternal2(IServiceProvider10 shell, out VirtualDesktopManagerInternal manager)
        {
            try
            {
                var serviceId = VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal;
                var interfaceId = VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal2;
                var vdm = (IVirtualDesktopManagerInternal2) shell.QueryService(ref serviceId, ref interfaceId);
                manager = new VirtualDesktopManagerInternal(vdm);

                return true;
            }
            catch (Exception ex)
            {
                VirtualDesktopManager.ProcessCreationException<IVirtualDesktopManagerInternal2>(ex, VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal2, VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal);

                manager = null!;
                return false;
            }
        }

        /// <summary>
        /// Succeeds only if both queries and both casts succeed; a failure in either is reported
        /// once under the 22000 type. Both queries use the same service and interface ids, and each
        /// result is cast to a different interface before both go to the two-manager constructor.
        /// </summary>
        private static bool TryCreateVirtualDesktopManagerInternal22000_22449(IServiceProvider10 shell, out VirtualDesktopManagerInternal manager)
        {
            try
            {
                var serviceId = VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal;
                var interfaceId = VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal3;
                var vdm = (IVirtualDesktopManagerInternal22000) shell.QueryService(ref serviceId, ref interfaceId);
                var serviceId22449 = VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal;
                var interfaceId22449 = VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal3;
                var vdm22449 = (IVirtualDesktopManagerInternal22449) shell.QueryService(ref serviceId22449, ref interfaceId22449);
                manager = new VirtualDesktopManagerInternal(vdm, vdm22449);

                return true;
            }
            catch (Exception ex)
            {
                VirtualDesktopManager.ProcessCreationException<IVirtualDesktopManagerInternal22000>(ex, VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal3, VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal);

                manager = null!;
                return false;
            }
        }

        private static bool TryCreateVirtualDesktopManagerInternal22H2(IServiceProvider10 shell, out VirtualDesktopManagerInternal manager)
        {
            try
            {
                var serviceId = VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal;
                var interfaceId = VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal22H2;
                var vdm = (IVirtualDesktopManagerInternal22H2) shell.QueryService(ref serviceId, ref interfaceId);
                manager = new VirtualDesktopManagerInternal(vdm);

                return true;
            }
            catch (Exception ex)
            {
                // Errors are reported under the IVirtualDesktopManagerInternal22H2 type argument,
                // matching the 22H2 interface id that is passed.
                VirtualDesktopManager.ProcessCreationException<IVirtualDesktopManagerInternal22H2>(ex, VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal22H2, VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal);

                manager = null!;
                return false;
            }
        }

        /// <summary>
        /// One 23H2 interface id serves both 23H2 and 24H2 systems. The interface the result is
        /// cast to, and so the constructor that runs, depends on whether the OS reports Windows 11
        /// 24H2 or higher.
        /// </summary>
        private static bool TryCreateVirtualDesktopManagerInternal23H2(IServiceProvider10 shell, out VirtualDesktopManagerInternal manager)
        {
            try
            {
                var serviceId = VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal;
                var interfaceId = VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal23H2;
                // The result is kept uncast so that the OS check below can choose the interface.
                var vdm = shell.QueryService(ref serviceId, ref interfaceId);

                var value = OperatingSystemInfo.IsWin11Version24H2OrHigher
                    ? new VirtualDesktopManagerInternal((IVirtualDesktopManagerInternal24H2) vdm)
                    : new VirtualDesktopManagerInternal((IVirtualDesktopManagerInternal23H2) vdm);
                manager = value;

                return true;
            }
            catch (Exception ex)
            {
                var iid = VirtualDesktopManagerGuids.IID_IVirtualDesktopManagerInternal23H2;
                var clsId = VirtualDesktopManagerGuids.CLSID_VirtualDesktopManagerInternal;

                // The same OS check as in the try picks the type argument, so a failure is
                // reported under the interface type that was attempted.
                if (OperatingSystemInfo.IsWin11Version24H2OrHigher)
                {
                    VirtualDesktopManager.ProcessCreationException<IVirtualDesktopManagerInternal24H2>(ex, iid, clsId);
                }
                else
                {
                    VirtualDesktopManager.ProcessCreationException<IVirtualDesktopManagerInternal23H2>(ex, iid, clsId);
                }

                manager = null!;
                return false;
            }
        }
    }
}
