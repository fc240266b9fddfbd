/*
 * Supplies the view model for HIPS active-detect alerts. The constructor works out DetectGroup
 * from the raw group and categories of the ask-object action. It traces both inputs and creates a
 * command that opens a fixed help topic. IsMonitoringSoftware is read from that derived group. The
 * technical-id overrides tag the view model with the task id, plus a crypto-jacking flag when it
 * applies. They build command ids from the base result and then remove a flag.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips;

/// <summary>Represents logic for the view of Active Detect Alerts</summary>
public sealed class HipsActiveDetectAlertViewModel : ActiveDetectViewModelBase
{
    /// <summary>Initializes a new instance of the <see cref="HipsActiveDetectAlertViewModel"/> class.</summary>
    public HipsActiveDetectAlertViewModel(IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
        OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
        IThreatUrlProvider productUrlProvider,
        Func<InfoByPidProvider> infoByPidProviderFactory)
        : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, infoByPidProviderFactory)
    {
        var rawDetectGroup = AskObjectAction.GetDetectGroup();
        // Raw group Adware with categories {1004, 7} becomes Monitoring, while Adware without 1004
        // stays Adware. Any other raw group is kept unchanged.
        DetectGroup = rawDetectGroup is DetectGroup.Adware && AskObjectAction.Categories.Contains(1004u) ? DetectGroup.Monitoring : rawDetectGroup;
        // The trace records the raw group, not the adjusted one, and joins the categories with
        // commas, for example "1004,7".
        AlertTracer.TraceProcessingInformation(AskObjectAction, "DetectGroup={0}, Categories={1}", rawDetectGroup, string.Join(",", AskObjectAction.Categories));
        ShowMoreInfoCommand = new NavigateExternalCommand(() => HelpProvider.ShowHelpTopic("201385"));
    }
    
    /// <summary>Gets a value indicating whether threat is Monitoring Software</summary>
    public bool IsMonitoringSoftware => DetectGroup is DetectGroup.Monitoring;
    
    /// <summary>Gets command, that shows the help topic about the detected monitoring software</summary>
    public ICommand ShowMoreInfoCommand { get; private set; }
    
    /// <summary>Gets the detect group.</summary>
    public DetectGroup DetectGroup { get; }

    /// <inheritdoc/>
    public override void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
    {
        var taskId = AskObjectAction.GetTaskId();
        // The task id from the ask-object action goes into the view model's technical identifier.
        builder.AppendTechnicalIdentifier(this, taskId);
        // The flag is appended only when IsCryptoJacking is true, so ordinary detects get no extra
        // flag.
        if (IsCryptoJacking)
        {
            builder.AppendFlag(nameof(IsCryptoJacking), IsCryptoJacking);
        }
    }

    /// <inheritdoc/>
    public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    {
        // The base builds the command identifier first, and RemoveFlag then acts on the builder in
        // that state.
        base.ModifyCommandTechnicalId(command, builder);
        builder.RemoveFlag();
    }
}
