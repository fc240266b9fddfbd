#region Using directives

using System;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Threats;

#endregion


namespace NorveVia.Kis.UI.Services.Threats
{
    #region Class: ThreatExcludeRequest
    /// <summary>
    /// Реализация <see cref="IThreatExcludeRequest"/> для запуска форм исключения угроз. 
    /// </summary>
    public sealed class ThreatExcludeRequest : IThreatExcludeRequest
    {
        /// <summary>
        /// Создает экземпляр <see cref="ThreatExcludeRequest"/>.
        /// </summary>
        /// <param name="viewNavigator">
        /// Сервис для вызова форм исключения.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Если <paramref name="viewNavigator"/> не задан.
        /// </exception>
        public ThreatExcludeRequest(IViewNavigator viewNavigator)
        {
            // Checked before assignment, so a null navigator throws ArgumentNullException and no
            // instance ever holds a null navigator.
            Guard.ArgumentIsNotNull(viewNavigator, null, "viewNavigator");
            _viewNavigator = viewNavigator;
        }

        /// <summary>
        /// Вызов формы создания исключения вне основного мастера.
        /// </summary>
        /// <param name="threatName">
        /// Имя угрозы.
        /// </param>
        /// <param name="objectName">
        /// Имя обьекта.
        /// </param>
        /// <returns>
        /// <see langword="true"/> если операция создания исключения выполнена,
        /// <see langword="false"/> если операция создания исключения отменена.
        /// </returns>
        public bool AddToExcludeUserRequest(string threatName, string objectName)
        {
            // The navigator takes the object name first and the threat name second, the reverse of
            // this method's parameters. Its boolean result is passed through unchanged: true when
            // saved, false when cancelled.
            return _viewNavigator.ShowEditThreatExclusion(objectName, threatName);
        }

        #region Private helpers

        /// <summary>
        /// Set only in the constructor, so every request uses the same navigator.
        /// </summary>
        private readonly IViewNavigator _viewNavigator;

        #endregion
    }
    #endregion
}
