/*
 * Markup extension that turns a key into a NamedStream over the localized file content for the
 * current scope.
 */
using NorveVia.Lottie;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Files;
using NorveVia.UI.Framework.UiKit.Localization.Markup;

namespace NorveVia.UI.Core.Visuals.MarkupExtensions
{
    public sealed class AnimationFileExtension 
        : LocalizationMarkupBase
    {
        /// <summary>
        /// The parameterless form starts with an empty key.
        /// </summary>
        public AnimationFileExtension()
            : this(string.Empty)
        {
        }

        public AnimationFileExtension(string key)
            : base(key)
        {
        }

        protected override object ProvideValue()
        {
            var fileLocalizer = ProvideLocalizer<IFileLocalizer>();
            // The key is kept with the stream as its name.
            return new NamedStream(fileLocalizer.GetFileStream(Key), Key);
        }

        protected override ILocalizer PrepareLocalizer()
        {
            // Resolves the file localizer for the extension's scope through the current manager's
            // factory.
            return LocalizationManager.Current.LocalizerFactory.Resolve<IFileLocalizer>(Scope);
        }
    }
}
