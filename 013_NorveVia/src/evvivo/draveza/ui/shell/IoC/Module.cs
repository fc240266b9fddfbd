/*
 * Registers the shell's product-name, UI-theme and captcha services with the IoC framework.
 * Concrete types are registered with a lifetime through TypeRegistrationDescriptor. Interfaces are
 * attached to those concrete types through MapRegistrationDescriptor. ProductNameProvider backs
 * four interfaces, CurrentUiThemeStorage backs two and CurrentUiThemeManager and
 * HCaptchaScriptProvider one each. The framework calls FillRegistrations with a list to append to.
 * Because lifetimes are set only on the concrete registrations, changing a service's lifetime
 * means editing its TypeRegistrationDescriptor line, not the interface mappings.
 */
using NorveVia.Kis.UI.Common;
using System.Collections.Generic;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Shell.UiThemeManager;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.UI.Shell.Common;
using NorveVia.UI.Core.Shared.Ucp.Services.CaptchaChallenge;
using NorveVia.UI.Core.UiTheme;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.UiKit.Theme;

namespace evvivo.draveza.ui.shell.IoC
{
    public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
    {
        public override string AssemblyName => "evvivo.kis.ui.shell";

        /// <summary>
        /// Order inside the list is not relied on here: interface mappings appear both before and
        /// after the concrete registrations they refer to.
        /// </summary>
        protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
        {
            registrations.Add(new MapRegistrationDescriptor(typeof(IProductNameForTierProvider), typeof(ProductNameProvider)));
            registrations.Add(new MapRegistrationDescriptor(typeof(IProductNameProvider), typeof(ProductNameProvider)));
            // The single PerApplicationDomain registration covers ProductNameProvider, which the
            // four product-name interfaces map to.
            registrations.Add(new TypeRegistrationDescriptor(typeof(ProductNameProvider), typeof(ProductNameProvider), LifetimeType.PerApplicationDomain));
            registrations.Add(new TypeRegistrationDescriptor(typeof(CurrentUiThemeManager), typeof(CurrentUiThemeManager), LifetimeType.PerApplicationDomain));
            registrations.Add(new TypeRegistrationDescriptor(typeof(CurrentUiThemeStorage), typeof(CurrentUiThemeStorage), LifetimeType.PerApplicationDomain));
            registrations.Add(new MapRegistrationDescriptor(typeof(ILocalizedProductNameProvider), typeof(ProductNameProvider)));
            registrations.Add(new MapRegistrationDescriptor(typeof(ILicenseNameProvider), typeof(ProductNameProvider)));
            // Unlike the other concrete types here, the captcha script provider is registered with
            // a weakly referenced lifetime rather than one per application domain.
            registrations.Add(new TypeRegistrationDescriptor(typeof(HCaptchaScriptProvider), typeof(HCaptchaScriptProvider), LifetimeType.WeaklyReferenced));
            registrations.Add(new MapRegistrationDescriptor(typeof(IHCaptchaScriptProvider), typeof(HCaptchaScriptProvider)));
            registrations.Add(new MapRegistrationDescriptor(typeof(ICurrentUiThemeProvider), typeof(CurrentUiThemeManager)));
            registrations.Add(new MapRegistrationDescriptor(typeof(ICurrentUiThemeStorage), typeof(CurrentUiThemeStorage)));
            registrations.Add(new MapRegistrationDescriptor(typeof(IThemeManagerDataStorage), typeof(CurrentUiThemeStorage)));
        }
    }
}
