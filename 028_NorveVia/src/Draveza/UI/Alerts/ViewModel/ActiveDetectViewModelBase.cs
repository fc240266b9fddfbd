/*
 * View model for an active-detection alert built on an AskObjectAction. The constructor fixes the
 * displayed object name, builds the link and disinfect commands, and traces the detection.
 * Detection name, type, task id and severity are read from AskObjectAction on every access rather
 * than cached, and ApplyToAll writes straight back into it. The technical-id overrides change the
 * builder before or after the base implementation fills it.
 */
using System;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Enums.ThreatProcessing;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using ApplyToAllFlags = NorveVia.Platform.NativeInterop.Enums.TaskManager.ApplyToAll;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
	public class ActiveDetectViewModelBase : AskObjectActionAlertViewModelBase<AskObjectAction>
	{
		protected ActiveDetectViewModelBase(
            [NotNull] IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            [NotNull] OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            [NotNull] IThreatUrlProvider productUrlProvider,
            Func<InfoByPidProvider> infoByPidProviderFactory)
            : base(parameterizedAlertContext)
		{
            // The base constructor has already run with the context by the time these guards
            // execute.
            Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser, nameof(openUrlInDefaultBrowser));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(infoByPidProviderFactory, nameof(infoByPidProviderFactory));

            // The name carried by the action is preferred. Only when it is null or empty is the
            // factory called, and the name then falls back to the path of the module found for the
            // action's process id, or to an empty string when no module is found.
            ObjectName = !string.IsNullOrEmpty(AskObjectAction.ObjectName)
                ? AskObjectAction.ObjectName
                : infoByPidProviderFactory()
                    .TryGetModuleInfo(AskObjectAction.nPID)
                    .Lift(m => m.Path)
                    .GetStringOrEmpty();


		    IsCryptoJacking = false;

		    // The link is fetched from the provider each time the command runs. GetType().Name
		    // yields the runtime type, so a derived alert reports its own name.
		    CryptojackingLinkCommand = new NavigateExternalCommand(() => 
		        openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.CryptojackingInfoLink(), GetType().Name));


		    // Both commands are obtained from the alert context once, at construction, for their
		    // action ids.
		    DisinfectWithRestart = ParameterizedAlertContext.GetSelectActionCommand(ActionId.CALL_STORAGE_DISINFECT_AND_RESTART);
            TryToDisinfectWithoutRestart = ParameterizedAlertContext.GetSelectActionCommand(ActionId.CALL_STORAGE_DISINFECT_WITHOUT_RESTART);

            // The process id is printed in hex, so a PID of 1234 appears as 0x4D2.
            AlertTracer.TraceProcessingInformation(AskObjectAction, "DetectName {0}, DetectType {1}, ObjectName {2}, PID 0x{3:X}", DetectName, DetectType, ObjectName, AskObjectAction.nPID);            
		}

        public override void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
        {
            // The flag is appended only when set, and before the base adds its own part of the id.
            if (IsCryptoJacking)
            {
                builder.AppendFlag(nameof(IsCryptoJacking), IsCryptoJacking);
            }
            base.ModifyViewModelTechnicalId(builder);
        }

        public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // RemoveFlag is called after the base has filled the builder, so it sees the base's
            // output.
            base.ModifyCommandTechnicalId(command, builder);
            builder.RemoveFlag();
        }
		
        public bool IsCryptoJacking { get; }

		public string DetectName
		{
			get
			{
				return AskObjectAction.DetectName;
			}
		}
		
		public DetectType DetectType
		{
			get
			{
				return AskObjectAction.DetectType.Cast<DetectType>();
			}
		}
			
        public PragueTaskId TaskId
        {
            get => PragueTaskIdConverter.ParseNativeName(AskObjectAction.TaskType);
        }

        public string ObjectName { get; private set; }
		public ICommand DisinfectWithRestart { get; }

		public ICommand TryToDisinfectWithoutRestart { get; }

        public ICommand CryptojackingLinkCommand { get; }

        public override AlertSeverity Severity
		{
			get { return AskObjectAction.GetAlertSeverity(AskObjectActionAlertType.ActiveDetect); }
		}

		/// <summary>
		/// Reading tests only the ApplyToAll bit. Writing replaces the whole native field with
		/// either ApplyToAll or DontApplyToAll, so any other bits held in it are discarded.
		/// </summary>
		public bool ApplyToAll
		{
			get { return AskObjectAction.ApplyToAll.HasFlag(ApplyToAllFlags.ApplyToAll); }
			set
			{
				var code = value ? ApplyToAllFlags.ApplyToAll : ApplyToAllFlags.DontApplyToAll;

				AskObjectAction.ApplyToAll = (uint) code;
			}
		}
	}


}
