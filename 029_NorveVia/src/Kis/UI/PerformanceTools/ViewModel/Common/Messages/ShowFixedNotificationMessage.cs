namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common.Messages
{
    using Kis.UI.Actors;

    /// <summary>
    /// Показ фиксированной нотификации.
    /// </summary>
    public sealed class ShowFixedNotificationMessage : Message
    {
    }
}
