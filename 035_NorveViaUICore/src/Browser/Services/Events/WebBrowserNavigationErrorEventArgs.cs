namespace NorveVia.UI.Core.Browser.Services.Events
{
    using System;

/// <summary>
    /// Класс содержит информацию о произошедшей ошибке браузера
    /// </summary>
    public class WebBrowserNavigationErrorEventArgs : EventArgs
    {

        /// <summary>
        /// Uri навигации, вызвавшей ошибку
        /// </summary>
        public string Uri { get; set; }

        /// <summary>
        /// Http статус код
        /// </summary>
        public int HttpStatusCode { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // For example, code 404 for page x gives "404##x".
            return $"{HttpStatusCode}##{Uri}";
        }
    }
}
