/*
 * Protection component view model that adds a command opening detailed reports for the component's
 * event type, and that always shows the component status. It passes false for one base constructor
 * flag and returns the component status unchanged.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using ComponentStatusProvider = NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection;

public sealed class KesProtectionComponentViewModel : ProtectionComponentViewModel
{
    public KesProtectionComponentViewModel(
        ProtectionComponentType protectionComponentType,
        ProtectionComponentGroup group,
        ProtectionComponentInfoProvider protectionComponentInfoProvider,
        IComponentTypeConverter componentTypeConverter,
        Action navigateCommand,
        IViewNavigator viewNavigator)
        : base(protectionComponentType, group, false, protectionComponentInfoProvider, componentTypeConverter, navigateCommand)
    {
        Guard.ArgumentIsNotNull(componentTypeConverter);
        Guard.ArgumentIsNotNull(viewNavigator);

        // If the converter has no events type for this component, reports open at
        // EventsPaneType.Unknown; the type is fixed once, at construction.
        var eventType = componentTypeConverter.ToEventsType(protectionComponentType) ?? EventsPaneType.Unknown;

        OpenReportCommand = new DelegateCommand(() => viewNavigator.ShowDetailedReports(eventType));
    }

    public ICommand OpenReportCommand { get; }

    public override bool IsComponentStatusHidden => false;

    /// <summary>
    /// An identity override: the status is passed through with no adjustment.
    /// </summary>
    protected override ComponentStatusProvider.ComponentStatus OverrideComponentStatus(
        ComponentStatusProvider.ComponentStatus status) =>
        status;
}
