namespace NorveVia.UI.Platform.Balloons.AutoTests
{
    using System.Collections.Generic;
    using System.Windows;

    /// <summary>
    /// Interface for getting balloon history.
    /// </summary>
    public interface IBalloonHistory
    {
        /// <summary>
        /// Get balloons.
        /// </summary>
        /// <returns>Collection of balloons.</returns>
        IEnumerable<Window> GetBalloons();

        /// <summary>
        /// Resets collected balloos.
        /// In case when the user clicks on the balloon.
        /// </summary>
        void ClearCollectedBalloons();
    }
}
