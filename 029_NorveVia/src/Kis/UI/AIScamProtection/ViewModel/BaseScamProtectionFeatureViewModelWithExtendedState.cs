/*
 * Adds a feature-specific detailed status to the feature view model. The main command is routed
 * through that status: running it, deciding whether it is external, and tagging its technical id
 * all read ExtendedState at the moment of the call.
 */
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using System;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel {
    public abstract class BaseScamProtectionFeatureViewModelWithExtendedState<TScamFeatureStateProvider, TExtendedState>
        : BaseScamProtectionFeatureViewModel<TScamFeatureStateProvider>, ICommandTechnicalIdModifier
        where TScamFeatureStateProvider : BaseScamProtectionFeatureStateProvider
        where TExtendedState : Enum {
        public abstract TExtendedState ExtendedState { get; }

        protected BaseScamProtectionFeatureViewModelWithExtendedState(TScamFeatureStateProvider scamProtectionFeatureStateProvider) : base(scamProtectionFeatureStateProvider) {}

        public override string ToString() => $"{base.ToString()}\r\n    ExtendedState = {ExtendedState}";

        protected abstract void ExecuteCommandForState(TExtendedState extendedState);

        protected virtual bool IsExternalCommandForState(TExtendedState extendedState) => false;

        /// <summary>
        /// The status is read when the command runs, so it reflects any change since the card was
        /// last refreshed.
        /// </summary>
        protected override void OnCommand() {
            ExecuteCommandForState(ExtendedState);
        }

        protected override bool IsExternalCommand() {
            return IsExternalCommandForState(ExtendedState);
        }

        /// <summary>
        /// The current detailed status is appended to the command's technical id, so statistics
        /// distinguish which status the command was run from.
        /// </summary>
        void ICommandTechnicalIdModifier.ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder) {
            builder.AppendCommandTypeEnum(ExtendedState);
        }
    }
}
