namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    using System;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Helper for creating techId.
    /// ViewModelName, Control and related information is appended in automatic mode.
    /// Also there is method for manual appending custom information (AppendEnum, AppendAlertEnum, and so on).
    /// Be careful when using enums - com dll use api-decision for determining what enum type has been passed.
    /// (specific enums are defined in .tlb file for com dll).
    /// That's why, for example, when using PerformStatCommand with "Help" task, task value is send "as is".
    /// When using GetCommand you must append AlertTask enum explicitly. 
    /// </summary>
    public sealed class TechnicalIdBuilder
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.Statistics);

        private const string ActionFunctionPrefix = "ActionFunction_";

        /// <summary>
        /// Build returns this same instance, so appends after Build change an id already handed
        /// out.
        /// </summary>
        private readonly TechnicalId _techId;

        /// <summary>
        /// Gets or sets options for building technical id.
        /// </summary>
        public TechIdBuildOptions Options { get; set; } = TechIdBuildOptions.None;

        /// <summary>
        /// Initializes a new instance of the <see cref="TechnicalIdBuilder"/> class.
        /// </summary>
        public TechnicalIdBuilder()
        {
            this._techId = new TechnicalId();

            Trace.TraceInformation($"Start building technical id");
        }

        /// <summary>
        /// Appends name of ViewModel corresponding to event.
        /// </summary>
        /// <param name="viewModel">ViewModel corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendViewModel(object viewModel)
        {
            // The runtime type is used, so a derived view model reports its own name rather than
            // the declared one.
            Guard.ArgumentIsNotNull(viewModel);

            this.AppendViewModel(viewModel.GetType());

            return this;
        }

        /// <summary>
        /// Appends name of ViewModel corresponding to event.
        /// </summary>
        /// <param name="viewModelType">ViewModel type corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendViewModel(Type viewModelType)
        {
            Guard.ArgumentIsNotNull(viewModelType);

            this.AppendViewModel(viewModelType.Name);

            return this;
        }

        /// <summary>
        /// Appends name of ViewModel corresponding to event.
        /// </summary>
        /// <param name="viewModelName">ViewModel name corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendViewModel(string viewModelName)
        {
            Guard.ArgumentIsNotNull(viewModelName);

            // Options are read at append time. Setting them later does not clear a name already
            // stored.
            if (!Options.HasFlag(TechIdBuildOptions.IgnoreViewModelName) && !Options.HasFlag(TechIdBuildOptions.UseParentWindowId))
            {
                this._techId.ViewModel = viewModelName;
                // Each successful append is traced together with its value.
                TraceFieldAppended(nameof(this._techId.ViewModel), this._techId.ViewModel);
            }
            else
            {
                TraceFieldAppendIgnored(nameof(this._techId.ViewModel), viewModelName);
            }

            return this;
        }

        /// <summary>
        /// Appends name of window file corresponding to event.
        /// </summary>
        /// <param name="viewFileName">FileName of view corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendViewFileName(string viewFileName)
        {
            Guard.ArgumentIsNotNull(viewFileName);

            if (Options.HasFlag(TechIdBuildOptions.SkipParentTechnicalId))
            {
                TraceFieldAppendIgnored(nameof(this._techId.ViewFileName), viewFileName);
                return this;
            }

            this._techId.ViewFileName = viewFileName;
            TraceFieldAppended(nameof(this._techId.ViewFileName), this._techId.ViewFileName);

            return this;
        }

        /// <summary>
        /// Appends type of view corresponding to event.
        /// </summary>
        /// <param name="viewType">Type of view corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendViewType(Type viewType)
        {
            Guard.ArgumentIsNotNull(viewType);

            if (Options.HasFlag(TechIdBuildOptions.SkipParentTechnicalId))
            {
                TraceFieldAppendIgnored(nameof(this._techId.ViewType), viewType.Name);
                return this;
            }

            // Only Type.Name is kept, without namespace. A generic type keeps its arity suffix,
            // e.g. "ListView`1".
            this._techId.ViewType = viewType.Name;
            TraceFieldAppended(nameof(this._techId.ViewType), this._techId.ViewType);

            return this;
        }

        /// <summary>
        /// Appends Enum value by its name corresponding to event.
        /// </summary>
        /// <param name="enumValue">Enum instance corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendEnum(Enum enumValue)
        {
            Guard.ArgumentIsNotNull(enumValue);

            // A second call replaces the previous value, as do the other append methods.
            this._techId.EnumValue = this.GetEnumPresentation(enumValue);
            TraceFieldAppended(nameof(this._techId.EnumValue), this._techId.EnumValue);

            return this;
        }

        /// <summary>
        /// Determines if method AppendEnum was called for the same enum value and that is actual <see cref="Enum"/> instance.
        /// </summary>
        /// <param name="enumValue">Enum instance corresponding to event.</param>
        /// <returns>True if AppendEnum has been called for the same enum value.</returns>
        public bool HasSameEnumValue(Enum enumValue)
        {
            // This compares the "TypeName.Member" text, so it is true only when EnumValue was last
            // set from a member with the same type name and member name. After RemoveEnum it is
            // false.
            return this._techId.EnumValue == this.GetEnumPresentation(enumValue);
        }

        /// <summary>
        /// Appends Additional Enum value.
        /// </summary>
        /// <param name="enumValue">Enum instance corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendAdditionalEnum(Enum enumValue)
        {
            Guard.ArgumentIsNotNull(enumValue);
            var enumValueAsString = this.GetEnumPresentation(enumValue);
            // The main enum must already be set, so AppendEnum has to come first. The presentation
            // is computed before this check runs.
            Guard.IsNotNull(_techId.EnumValue, "You must set the main enum before. Call AppendEnum before.");
            this._techId.AdditionalEnumValue = enumValueAsString;
            TraceFieldAppended(nameof(this._techId.AdditionalEnumValue), this._techId.AdditionalEnumValue);

            return this;
        }

        /// <summary>
        /// Removes Enum value.
        /// </summary>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder RemoveEnum()
        {
            // AdditionalEnumValue is left as it is when the main enum is removed.
            this._techId.EnumValue = null;
            TraceFieldRemoved(nameof(this._techId.EnumValue));

            return this;
        }

        /// <summary>
        /// Appends Enum value by its name corresponding to event.
        /// </summary>
        /// <param name="enumValue">Enum instance corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendAlertTaskEnum(Enum enumValue)
        {
            Guard.ArgumentIsNotNull(enumValue);

            this._techId.AlertTaskEnum = this.GetEnumPresentation(enumValue);
            TraceFieldAppended(nameof(this._techId.AlertTaskEnum), this._techId.AlertTaskEnum);

            return this;
        }

        /// <summary>
        /// Appends name of command corresponding to event.
        /// </summary>
        /// <example>
        /// KlUserWithoutRightsId_Command_NaturalRunScanTask_<see cref="CommandInfo.Run"/>.
        /// </example>
        /// <param name="command"><see cref="CommandInfo"/> corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendCommand(CommandInfo command)
        {
            Guard.ArgumentIsNotNull(command);

            // This goes through the string overload, so IgnoreCommandName applies to both
            // overloads.
            this.AppendCommand(command.CommandName);

            return this;
        }

        /// <summary>
        /// Appends name of command corresponding to event.
        /// </summary>
        /// <example>
        /// KlUserWithoutRightsId_Command_NaturalRunScanTask_<see cref="CommandInfo.Run"/>.
        /// </example>
        /// <param name="commandName">Command name corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendCommand(string commandName)
        {
            Guard.ArgumentIsNotNull(commandName);

            if (!Options.HasFlag(TechIdBuildOptions.IgnoreCommandName))
            {
                this._techId.Command = Options.HasFlag(TechIdBuildOptions.AddActionFunctionPrefix) ? ActionFunctionPrefix + commandName : commandName;
                TraceFieldAppended(nameof(this._techId.Command), this._techId.Command);
            }
            else
            {
                TraceFieldAppendIgnored(nameof(this._techId.Command), commandName);
            }

            return this;
        }

        /// <summary>
        /// Appends name of UiRouteCommand corresponding to event.
        /// </summary>
        /// <param name="command"><see cref="CommandInfo"/> corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendUiRouteCommand(CommandInfo command)
        {
            Guard.ArgumentIsNotNull(command);

            this.AppendUiRouteCommand(command.CommandName);

            return this;
        }

        /// <summary>
        /// Appends name of UiRouteCommand corresponding to event.
        /// </summary>
        /// <param name="commandName">Command name corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendUiRouteCommand(string commandName)
        {
            // IgnoreCommandName does not apply to route commands; they are always stored.
            Guard.ArgumentIsNotNull(commandName);

            this._techId.UiRouteCommand = commandName;
            TraceFieldAppended(nameof(this._techId.UiRouteCommand), this._techId.UiRouteCommand);

            return this;
        }

        /// <summary>
        /// Appends Enum value of command's Type corresponding to event.
        /// </summary>
        /// <param name="enumValue">Enum instance corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendCommandTypeEnum(Enum enumValue)
        {
            Guard.ArgumentIsNotNull(enumValue);

            this._techId.CommandTypeEnum = this.GetEnumPresentation(enumValue);
            TraceFieldAppended(nameof(this._techId.CommandTypeEnum), this._techId.CommandTypeEnum);

            return this;
        }

        /// <summary>
        /// Appends type of UI control corresponding to event.
        /// </summary>
        /// <param name="control">UI control corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendControl(object control)
        {
            Guard.ArgumentIsNotNull(control);

            // Matches on the short type name, in any namespace. A SplitButton is reported as
            // "MenuItemElement", and any other control under its runtime type name.
            this._techId.Control = control.GetType().Name switch
                                   {
                                       "SplitButton" => "MenuItemElement",
                                       var name => name
                                   };
            TraceFieldAppended(nameof(this._techId.Control), this._techId.Control);

            return this;
        }

        /// <summary>
        /// Appends key in dictionary of UI control corresponding to event.
        /// </summary>
        /// <param name="controlKey">UI control key in dictionary corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendControlKey(string controlKey)
        {
            Guard.ArgumentIsNotNull(controlKey);

            this._techId.ControlKey = controlKey;
            TraceFieldAppended(nameof(this._techId.ControlKey), this._techId.ControlKey);

            return this;
        }

        /// <summary>
        /// Appends name of balloon data corresponding to event.
        /// If not used, than last balloon before sending stat will be sent.
        /// </summary>
        /// <param name="balloonDataName">Balloon data name corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendBalloonData(string balloonDataName)
        {
            Guard.ArgumentIsNotNull(balloonDataName);

            this._techId.BalloonData = balloonDataName;
            TraceFieldAppended(nameof(this._techId.BalloonData), this._techId.BalloonData);

            return this;
        }

        /// <summary>
        /// Appends flag corresponding to event.
        /// </summary>
        /// <param name="flagName">Flag name corresponding to event. Meaning depends on concrete event.</param>
        /// <param name="flagValue">Flag value corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendFlag(string flagName, bool flagValue)
        {
            // The flag is stored as name_value using bool's capitalized text, e.g. ("IsEnabled",
            // true) gives "IsEnabled_True". Only one flag is held; a new call replaces it.
            Guard.ArgumentIsNotNull(flagName);

            // associative array format 
            this._techId.FlagValue = $"{flagName}_{flagValue}";
            TraceFieldAppended(nameof(this._techId.FlagValue), this._techId.FlagValue);

            return this;
        }

        /// <summary>
        /// Appends flag corresponding to event.
        /// </summary>
        /// <param name="info">ListItemClickInfo corresponding to event.</param>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder AppendItem(ListItemClickInfo info)
        {
            // Precedence is: the ignored-item text, then the enum item as "TypeName.Member", then
            // ItemValue formatted as text. Null is not accepted in whichever branch is taken.
            this._techId.Item = info.IsIgnored ? Guard.EnsureIsNotNull(info.IgnoredItemInfo) :
                                info.Item != null ? this.GetEnumPresentation(info.Item) : $"{Guard.EnsureIsNotNull(info.ItemValue)}";

            TraceFieldAppended(nameof(this._techId.Item), this._techId.Item);
            return this;
        }

        /// <summary>
        /// Removes flag corresponding to event.
        /// </summary>
        /// <returns>Builder instance.</returns>
        public TechnicalIdBuilder RemoveFlag()
        {
            this._techId.FlagValue = null;
            TraceFieldRemoved(nameof(this._techId.FlagValue));

            return this;
        }

        /// <summary>
        /// Creates techId based on appended information.
        /// </summary>
        /// <returns><see cref="TechnicalId"/> instance.</returns>
        public TechnicalId Build()
        {
            Trace.TraceInformation($"Finish building technical id");

            // No copy is made. The caller gets the builder's own instance.
            return this._techId;
        }

        private string GetEnumPresentation(Enum enumValue)
        {
            // Produces "TypeName.Member", e.g. DayOfWeek.Monday gives "DayOfWeek.Monday". The
            // namespace is not included.
            return $"{enumValue.GetType().Name}.{enumValue}";
        }

        private void TraceFieldAppended(string fieldName, string fieldValue)
        {
            Trace.TraceInformation($"Append {fieldName}:{fieldValue}");
        }

        private void TraceFieldRemoved(string fieldName)
        {
            Trace.TraceInformation($"Removed {fieldName}");
        }

        private void TraceFieldAppendIgnored(string fieldName, string fieldValue)
        {
            // The current options are included so the trace shows why the field was skipped.
            Trace.TraceInformation($"Ignore adding {fieldName}:{fieldValue}, options: {this.Options}");
        }
    }
}
