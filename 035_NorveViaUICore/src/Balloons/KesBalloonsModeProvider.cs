namespace NorveVia.UI.Core.Balloons
{
    public sealed class KesBalloonsModeProvider : IBalloonsModeProvider
    {
        /// <summary>
        /// Always shows balloons as windows, whatever the operating system version.
        /// </summary>
        public BalloonsMode BalloonsMode => BalloonsMode.ShowBalloonsAsWindows;
    }
}
