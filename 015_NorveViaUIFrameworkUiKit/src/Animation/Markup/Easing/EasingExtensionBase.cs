using System;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace NorveVia.UI.Framework.UiKit.Animation.Markup.Easing
{
    /// <summary>
    /// Markup extension that yields an easing function in the chosen <see cref="Mode"/>.
    /// </summary>
    [MarkupExtensionReturnType(typeof(IEasingFunction))]
    public abstract class EasingExtensionBase : MarkupExtension
    {
        public EasingMode Mode { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) => CreateEasing();

        protected abstract IEasingFunction CreateEasing();
    }
}
