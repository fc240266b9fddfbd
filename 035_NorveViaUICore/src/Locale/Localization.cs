namespace NorveVia.UI.Core.Locale
{
    using System.Globalization;

    using NorveVia.UI.Core.Localization.Engine;
    /// <summary>
    /// Описывает пару культура-локализация.
    /// </summary>
    public class Localization
    {
        public Localization(string name)
        {
            Name = name;

            // Only the culture part is used for the display text, while Name keeps the full string
            // including any tail.
            var parse = CultureWithCustomTailParser.Parse(Name);
            var cultureInfo = new CultureInfo(parse.CultureName);
            // The native name is title-cased for display. For example, "русский" becomes
            // "Русский".
            DisplayName = cultureInfo.TextInfo.ToTitleCase(cultureInfo.NativeName);
        }

        /// <summary>
        /// Название культуры локализации, которое отображается в UI.
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Имя локализации.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Возвращает строку, представляющую текущий объект.
        /// </summary>
        /// <returns>Строка, представляющая текущий объект.</returns>
        public override string ToString()
        {
            return Name;
        }
    }
}
