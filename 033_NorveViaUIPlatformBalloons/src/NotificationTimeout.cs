namespace NorveVia.UI.Platform.Balloons
{
    /// <summary>
    /// Notification timing setting.
    /// </summary>
    public static class NotificationTimeout
    {
        /// <summary>
        /// IPM balloon notification standard.
        /// </summary>
        public const uint IpmBalloonTimeout = 60;

        /// <summary>
        /// Network isolation balloon notification standard.
        /// </summary>
        public const uint NetworkIsolationStartedTimeout = 60;

        /// <summary>
        /// Default.
        /// </summary>
        public const uint DefaultBalloonTimeout = 8;

        /// <summary>
        /// Default.
        /// </summary>
        public const uint WifiBalloonTimeout = 10;

        /// <summary>
        /// For "NewVersionNotInstalled" balloon.
        /// </summary>
        public const uint NewVersionNotInstalled = 10;
    }
}
