/*
 * Translates SecureDesktopRequestMode values one-to-one into secure_desktop_request_mode.Enum
 * values, and keeps a per-instance rf built from getTaskMgr().
 */
namespace NorveVia.Kis.UI.Services {

    using System;
    using kiskes_common;
    using NorveVia.UI.Clr;
    using NorveVia.UI.Core;
    using NorveVia.UI.Eka;
    using NorveVia.UI.Platform.Services.SecureDesktop;

    public class SecureDesktopLauncher : ISecureDesktopLauncher {
        private static secure_desktop_request_mode.Enum Convert(
            SecureDesktopRequestMode requestMode
        ) {
            switch (requestMode) {
                case SecureDesktopRequestMode.Consumer:
                    return secure_desktop_request_mode.Enum.consumer;
                case SecureDesktopRequestMode.Edr:
                    return secure_desktop_request_mode.Enum.edr;
                case SecureDesktopRequestMode.Management:
                    return secure_desktop_request_mode.Enum.management;
            }
            // Reached for any value outside the three handled cases, such as an integer cast to
            // the enum, so an unmapped mode throws instead of falling back to a default.
            throw new InvalidEnumValueException(requestMode);
        }
        /// <summary>
        /// Initialized once per instance, at construction, from getTaskMgr()'s result.
        /// </summary>
        private rf m_launcher = new rf(getTaskMgr(
        ));
    }
}
