/*
 * Base for alert view models that feed UI event statistics. Shown and click events are put in the
 * StandardOperations group, and the alert's Severity is converted to the statistics severity name.
 * Derived alerts can append to the technical id through the virtual hooks. Commands that are
 * AlertActionCommand instances add their action id to the id.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Common.Statistic.UiEventStatistics.Wpf;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Mvvm;
using StatisticsAlertSeverity = NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage.AlertSeverity;

namespace NorveVia.UI.Platform.Services.Alerts.ViewModel {
    [UiEventStatistics]
    public abstract class BaseAlertViewModel : BaseViewModel, ITechnicalIdModifier, IViewModelTechnicalIdModifier, ICommandTechnicalIdModifier, IUiEventModifierForShown, IUiEventModifierForClick {
        public virtual void ModifyWindowShownEvent( UiEventBuilder builder ) => builder.SetGroup( EventGroup.StandardOperations ).SetData( new AlertShownData { Severity = Convert( Severity ) } );

        public virtual void ModifyClickEvent( UiEventBuilder builder ) => builder.SetGroup( EventGroup.StandardOperations ).SetData( new AlertActionData { Severity = Convert( Severity ) } );

        /// <summary>
        /// Alerts report Low unless a derived class sets another severity.
        /// </summary>
        public virtual AlertSeverity Severity { get; protected set; } = AlertSeverity.Low;

        public virtual void ModifyViewModelTechnicalId( UI.Common.Statistic.UiEventStatistics.TechnicalIdBuilder builder ) {
        }

        public virtual void ModifyCommandTechnicalId( CommandInfo command, TechnicalIdBuilder builder ) {
            // Other command types leave the builder unchanged. An action command appends its
            // action id and sets the action-function prefix option.
            if (command.Command is AlertActionCommand actionCommand) {
                builder.AppendEnum( (Enum)actionCommand.ActionId );
                builder.Options |= TechIdBuildOptions.AddActionFunctionPrefix;
            }
        }

        /// <summary>
        /// Each alert severity maps to the statistics severity of the same name, returned as its
        /// enum name string. Any unmapped value throws UnexpectedValueException.
        /// </summary>
        protected string Convert( AlertSeverity severity ) => (severity switch {
                AlertSeverity.Low => StatisticsAlertSeverity.Low,
                AlertSeverity.Medium => StatisticsAlertSeverity.Medium,
                AlertSeverity.High => StatisticsAlertSeverity.High,
                _ => throw new UnexpectedValueException( severity ),
            }).ToString();

        protected BaseAlertViewModel() {
        }
    }
}
