using System;
using System.Windows.Markup;
using NorveVia.UI.Core.Localization.Localizers;
using NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;

namespace NorveVia.UI.Core.Visuals.Converters.EnumConverters
{
    /// <summary>
    /// Класс расширения разметки для принятия значения перечисления на входе и выдачи строкового ресурса по этому коду на выходе. 
    /// Реализует поведение, совпадающее с поведением <see cref="LocFromEnumExtension"/>
    /// </summary>
    public sealed class LocFromEnumConverter : ResourceConverterExtension
    {
        #region Private Fields

        /// <summary>
        /// Every property below forwards to this one extension instance. Settings made on the
        /// converter therefore configure the same lookup that Convert uses, and each converter
        /// instance owns its own extension.
        /// </summary>
        private readonly LocFromEnumExtension _locFromEnumExtension = new LocFromEnumExtension();

        #endregion Private Fields

        #region Properties, Indexers

        /// <inheritdoc/>
        public string Scope
        {
            get => _locFromEnumExtension.Scope;
            set => _locFromEnumExtension.Scope = value;
        }

        /// <inheritdoc/>
        public StringLocalizationOptions LocalizationOptions
        {
            get => _locFromEnumExtension.LocalizationOptions;
            set => _locFromEnumExtension.LocalizationOptions = value;
        }

        /// <summary>
        /// <inheritdoc/>
        /// <remarks>
        /// Преобразованное в строку значение конвертируемого перечисления будет использовано в качестве ключа запрашиваемого ресурса. 
        /// <para/>
        /// Таким образом, можно назначить параметры каждому из значений перечисления отдельно
        /// </remarks>
        /// </summary>
        public StringLocalizationOptionsCollection LocalizationOptionsCollection
        {
            // Options are chosen per enum value, keyed by that value's string form, which is the
            // same key used for the resource.
            get => _locFromEnumExtension.LocalizationOptionsCollection;
            set => _locFromEnumExtension.LocalizationOptionsCollection = value;
        }

        /// <inheritdoc cref="LocFromEnumExtension.Prefix"/>
        public string Prefix
        {
            get => _locFromEnumExtension.Prefix;
            set => _locFromEnumExtension.Prefix = value;
        }

        /// <inheritdoc cref="LocFromEnumExtension.Postfix"/>
        public string Postfix
        {
            get => _locFromEnumExtension.Postfix;
            set => _locFromEnumExtension.Postfix = value;
        }

        /// <inheritdoc cref="LocExtension.Param"/>
        public LocParameter Param
        {
            get => _locFromEnumExtension.Param;
            set => _locFromEnumExtension.Param = value;
        }

        /// <inheritdoc cref="LocExtension.ParamsCollection"/>
        public LocParameterCollection ParamsCollection
        {
            get => _locFromEnumExtension.ParamsCollection;
            set => _locFromEnumExtension.ParamsCollection = value;
        }

        /// <summary>
        ///  <inheritdoc cref="LocExtension.Fallback"/>
        /// </summary>
        public LocExtension Fallback
        {
            get => _locFromEnumExtension.Fallback;
            set => _locFromEnumExtension.Fallback = value;
        }

        #endregion Properties, Indexers

        #region Functions

        /// <summary>
        /// См. описание <see cref="LocFromEnumExtension.GetResource(object)"/>
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override object Convert(object key)
        {
            // The bound value itself is the key. Prefix, Postfix, parameters and fallback all come
            // from the wrapped extension.
            return _locFromEnumExtension.GetResource(key);
        }
        #endregion Functions        
    }
}
