using System.Collections.Generic;
using System.Windows;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.SimpleTypes;
using NorveVia.UI.Framework.Component;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Balloons.Extensions;

namespace NorveVia.UI.Platform.Balloons.AutoTests
{
    /// <summary>
    /// Хистори активных баллоном
    /// </summary>
    public interface IBalloonHistory
    {
        /// <summary>
        /// Получение баннеров из истории
        /// </summary>
        IEnumerable<Window> GetBalloons();

        /// <summary>
        /// Очистка коллекции всех баннеров
        /// </summary>
        void ClearCollectedBalloons();
    }
}
