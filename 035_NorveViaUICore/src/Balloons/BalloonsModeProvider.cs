using System;
using NorveVia.UI.Framework.SystemInfo;

namespace NorveVia.UI.Core.Balloons
{
    public sealed class BalloonsModeProvider : IBalloonsModeProvider
    {
        /// <summary>
        /// Shows balloons as toasts on Windows 10 or later and as separate windows on older
        /// systems.
        /// </summary>
        public BalloonsMode BalloonsMode => Environment.OSVersion.IsWin10OrHigher() 
            ? BalloonsMode.ShowBalloonsAsToasts 
            : BalloonsMode.ShowBalloonsAsWindows;
    }
}
