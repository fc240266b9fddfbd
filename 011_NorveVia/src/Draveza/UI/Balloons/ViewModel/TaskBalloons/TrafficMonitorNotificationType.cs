namespace NorveVia.Draveza.UI.Balloons.ViewModel.TaskBalloons
{
    /// <summary>
    /// Zero is CannotConnect, so a default-initialized field reports that type.
    /// </summary>
    public enum TrafficMonitorNotificationType
    {
        CannotConnect,
        ConnectionBlocked
    }
}
