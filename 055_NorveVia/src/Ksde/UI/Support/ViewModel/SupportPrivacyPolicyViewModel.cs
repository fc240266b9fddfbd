using NorveVia.Ksde.UI.Services.Support;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.Support.ViewModel
{
    /// <summary>
    /// ViewModel для политики конфиденциальности.
    /// </summary>
    public sealed class SupportPrivacyPolicyViewModel : BaseViewModel
    {
        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        /// <param name="privacyPolicyProvider">Провайдер политики конфиденциальности.</param>
        public SupportPrivacyPolicyViewModel(PrivacyPolicyProvider privacyPolicyProvider)
        {
            Guard.ArgumentIsNotNull(privacyPolicyProvider);
            // The text is read once, here. The property is never set again and raises no change,
            // so later policy changes are not shown.
            PrivacyPolicyText = privacyPolicyProvider.ReadPrivacyPolicy();
        }

        /// <summary>
        /// Тест политики конфиденциальности.
        /// </summary>
        public string PrivacyPolicyText { get; private set; }
    }
}
