namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    /// <summary>
    /// The traffic tile's severity from the spent share of the traffic limit (0.75 = three quarters
    /// spent): the limit is exceeded from 1.0 on, a warning from <see cref="WarningThreshold"/> on.
    /// </summary>
    public static class TrafficTileStatusProvider
    {
        /// <summary>
        /// No file gives the warning threshold; this is a reading (four fifths of the limit spent).
        /// </summary>
        private const double WarningThreshold = 0.8;

        public static TrafficTileStatus GetTrafficTileStatus(double trafficProgress)
        {
            if (trafficProgress >= 1.0)
            {
                return TrafficTileStatus.LimitExceeded;
            }

            return trafficProgress >= WarningThreshold ? TrafficTileStatus.Warning : TrafficTileStatus.Informational;
        }
    }
}
