/*
 * Collects the dependency registrations of this assembly into a caller-supplied descriptor list.
 * Most services come as a pair: a map descriptor from an interface to a concrete class, and a type
 * descriptor registering that class under its own type. Every class used as a map target in this
 * method also gets its own type entry. The same entries reach the list through the overridden hook
 * or through the internal pass-through, for a container assembled by hand.
 */
using NorveVia.UI.Framework.IoC.Modularity;
using NorveVia.UI.Framework.IoC.Modularity.Descriptors;
using NorveVia.UI.Framework.UiKit.Accessibility.TextScale;
using NorveVia.UI.Framework.UiKit.Accessibility.TextScale.Internals;
using NorveVia.UI.Framework.UiKit.Animation;
using NorveVia.UI.Framework.UiKit.Animation.Internals;
using NorveVia.UI.Framework.UiKit.Diagnostics;
using NorveVia.UI.Framework.UiKit.Diagnostics.Internals;
using NorveVia.UI.Framework.UiKit.Input;
using NorveVia.UI.Framework.UiKit.Input.Security;
using NorveVia.UI.Framework.UiKit.Input.Security.Internals;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Actions.NativeDialogs;
using NorveVia.UI.Framework.UiKit.Interactivity.Internals;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.UI.Framework.UiKit.Statistics;
using NorveVia.UI.Framework.UiKit.Statistics.Internals;
using NorveVia.UI.Framework.UiKit.Theme;
using NorveVia.UI.Framework.UiKit.Theme.Internals;
using System.Collections.Generic;

namespace evvivo.ui.framework.uikit.IoC
{
  /// <summary>
  /// нужен для регистрации зависимостей
  /// </summary>
  public sealed class Module : NorveVia.UI.Framework.IoC.Modularity.Module
  {
    /// <summary>
    /// Returns a fixed string that equals this class's namespace text, not a name read from the
    /// loaded assembly.
    /// </summary>
    public override string AssemblyName => "evvivo.ui.framework.uikit";

    /// <summary>The registrations of <see cref="FillRegistrations"/>, for a container built without the module loader.</summary>
    internal void AddRegistrationsTo(IList<BaseRegistrationDescriptor> registrations) => FillRegistrations(registrations);

    #region Overrides of Module

    /// <summary>
    /// Only appends: nothing is removed and nothing is checked for an earlier copy. Calling it
    /// twice on one list, for example through both the override and AddRegistrationsTo, leaves
    /// every descriptor in the list twice.
    /// </summary>
    protected override void FillRegistrations(IList<BaseRegistrationDescriptor> registrations)
    {
      // ITextScaleService
      registrations.Add(new MapRegistrationDescriptor(typeof(ITextScaleService), typeof(TextScaleService)));
      // Each group below repeats this pattern. The interface maps to the class, and the class is
      // also resolvable directly.
      registrations.Add(new TypeRegistrationDescriptor(typeof(TextScaleService), typeof(TextScaleService)));

      // IAnimationManager
      registrations.Add(new MapRegistrationDescriptor(typeof(IAnimationManager), typeof(AnimationManager)));
      // The animation manager's data storage is bound to an in-memory class, the same choice made
      // later for the theme manager's storage.
      registrations.Add(new MapRegistrationDescriptor(typeof(IAnimationManagerDataStorage), typeof(AnimationManagerInMemoryDataStorage)));
      registrations.Add(new MapRegistrationDescriptor(typeof(IRenderCapability), typeof(RenderCapability)));
      // AnimatedBindingFactory has no interface mapping in this method, so it is registered only
      // under its concrete type.
      registrations.Add(new TypeRegistrationDescriptor(typeof(AnimatedBindingFactory), typeof(AnimatedBindingFactory)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(AnimationManager), typeof(AnimationManager)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(AnimationManagerInMemoryDataStorage), typeof(AnimationManagerInMemoryDataStorage)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(RenderCapability), typeof(RenderCapability)));

      // IDescriptorPartsRegistrar
      registrations.Add(new TypeRegistrationDescriptor(typeof(DescriptorPartsRegistrar), typeof(DescriptorPartsRegistrar)));
      // Here the type entry precedes the map, the reverse of the text-scale group; both entries
      // are in the list once the method returns.
      registrations.Add(new MapRegistrationDescriptor(typeof(IDescriptorPartsRegistrar), typeof(DescriptorPartsRegistrar)));

      // IVisualTreeDescriptorService
      registrations.Add(new MapRegistrationDescriptor(typeof(IVisualTreeDescriptorService), typeof(VisualTreeDescriptorService)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(VisualTreeDescriptorService), typeof(VisualTreeDescriptorService)));

      // ClipboardService
      registrations.Add(new TypeRegistrationDescriptor(typeof(ClipboardService), typeof(ClipboardService)));
      registrations.Add(new MapRegistrationDescriptor(typeof(IClipboardService), typeof(ClipboardService)));

      // ISecureClipboard && ISecureInputManager
      registrations.Add(new MapRegistrationDescriptor(typeof(ISecureClipboard), typeof(SecureClipboard)));
      // The secure input interface resolves to EmptySecureInputManager, while the secure clipboard
      // gets its own class. Both implementations also receive type entries below.
      registrations.Add(new MapRegistrationDescriptor(typeof(ISecureInputManager), typeof(EmptySecureInputManager)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(EmptySecureInputManager), typeof(EmptySecureInputManager)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(SecureClipboard), typeof(SecureClipboard)));

      // INativeDialogLauncher
      registrations.Add(new MapRegistrationDescriptor(typeof(INativeDialogLauncher), typeof(NativeDialogLauncher)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(NativeDialogLauncher), typeof(NativeDialogLauncher)));

      // IInteractionObjects
      registrations.Add(new MapRegistrationDescriptor(typeof(IInteractionObjects), typeof(InteractionObjects)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(InteractionObjects), typeof(InteractionObjects)));

      // INavigation
      registrations.Add(new MapRegistrationDescriptor(typeof(IRegionBehaviorsRegistry), typeof(RegionBehaviorsRegistry)));
      registrations.Add(new MapRegistrationDescriptor(typeof(IRegionViewFactory), typeof(RegionViewFactory)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(RegionBehaviorsRegistry), typeof(RegionBehaviorsRegistry)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(RegionViewFactory), typeof(RegionViewFactory)));
      // Regions and the two view-activation types are registered only under their concrete types,
      // unlike the two region interfaces just above.
      registrations.Add(new TypeRegistrationDescriptor(typeof(Regions), typeof(Regions)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(ViewActivationStateController), typeof(ViewActivationStateController)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(ViewActivationStateRegistry), typeof(ViewActivationStateRegistry)));

      // IStatisticsSender
      registrations.Add(new MapRegistrationDescriptor(typeof(IStatisticsSender), typeof(EmptyStatisticsSender)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(EmptyStatisticsSender), typeof(EmptyStatisticsSender)));

      // IThemeManager
      registrations.Add(new MapRegistrationDescriptor(typeof(IThemeManager), typeof(ThemeManager)));
      // The theme manager and its in-memory storage each get a map entry and a type entry.
      registrations.Add(new MapRegistrationDescriptor(typeof(IThemeManagerDataStorage), typeof(ThemeManagerInMemoryDataStorage)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(ThemeManager), typeof(ThemeManager)));
      registrations.Add(new TypeRegistrationDescriptor(typeof(ThemeManagerInMemoryDataStorage), typeof(ThemeManagerInMemoryDataStorage)));
    }
    #endregion
  }
}
