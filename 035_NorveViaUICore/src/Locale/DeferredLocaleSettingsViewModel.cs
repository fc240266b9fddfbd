namespace NorveVia.UI.Core.Locale
{
    /// <summary>
    /// View model для изменения локали когда firstBoot в конфигурации выключен. 
    /// В данном случае изменения задерживаются до момента нажатия кнопки 'ОК' или 'Применить'
    /// </summary>
    public class DeferredLocaleSettingsViewModel : LocaleSettingsViewModel
    {
        /// <summary>
        /// True keeps CurrentLocalization changes pending until Commit is called explicitly.
        /// </summary>
        protected override bool DeferCommit { get; } = true;

        public DeferredLocaleSettingsViewModel(
            IProductLocaleManagerProxy productLocaleManager)
            : base(productLocaleManager)
        {
        }
    }
}
