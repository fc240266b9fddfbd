using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Markup;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;

namespace NorveVia.UI.Framework.UiKit.Localization.Markup
{
    /// <summary>
    /// A markup extension that gives a localized resource of one key in one scope. The localizer
    /// is asked for when the value is provided; a failure goes to the engine's markup exception
    /// policy, and a failure it lets pass gives null.
    /// </summary>
    public abstract class BaseLocalizationMarkupExtension : MarkupExtension
    {
        protected BaseLocalizationMarkupExtension(string key)
        {
            Key = key;
        }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        /// <summary>
        /// The scope of the key (for instance, Common); an empty scope means the common one.
        /// </summary>
        public string Scope { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) => ProvideValueSafe();

        /// <summary>
        /// The resource itself.
        /// </summary>
        protected abstract object ProvideValue();

        /// <summary>
        /// The localizer of the scope; by default the string localizer.
        /// </summary>
        protected virtual ILocalizer PrepareLocalizer() => LocalizationManager.GetLocalizer<Localizer.Strings.IStringLocalizer>(ActualScope);

        protected T ProvideLocalizer<T>() where T : class, ILocalizer =>
            PrepareLocalizer() as T ?? LocalizationManager.GetLocalizer<T>(ActualScope);

        protected string ActualScope => string.IsNullOrEmpty(Scope) ? ScopeMetainfo.CommonScope : Scope;

        internal object ProvideValueSafe()
        {
            try
            {
                return ProvideValue();
            }
            catch (Exception e)
            {
                if (!LocalizationManager.IsInitialized)
                {
                    throw;
                }

                LocalizationManager.Current.ExceptionPolicy.ProcessMarkupException(e, $"Failed to provide {GetType().Name} {ActualScope}.{Key}");
                return null;
            }
        }
    }
}
