/*
 * Turns a view model or a click into a serialized technical identifier string. Both paths take a
 * TechnicalIdBuilder and first let the view model adjust it through the modifier interfaces or
 * ConfirmationObject. They then append the identifying parts and pass the built result to
 * TechnicalIdSerializer. UiEventBuilder uses the view-model path for events without click info and
 * for a clicked view model's owner id, and the command path for clicks.
 */
using System;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.UI.Core.Interactivity;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Statistics;
using ClickInfo = NorveVia.UI.Core.Statistic.ClickInfo;
using CommandInfo = NorveVia.UI.Core.Statistic.CommandInfo;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public sealed class TechnicalIdFactory : ITechnicalIdFactory
    {
        /// <summary>
        /// Called once for each id the factory builds on its own. The overload that takes a builder
        /// lets a caller pass one that is already configured.
        /// </summary>
        private readonly Func<TechnicalIdBuilder> _technicalIdBuilder;

        public TechnicalIdFactory(Func<TechnicalIdBuilder> technicalIdBuilder)
        {
            _technicalIdBuilder = technicalIdBuilder;
        }

        public string CreateViewModelTechnicalId(object viewModel)
        {
            return CreateViewModelTechnicalId(viewModel, _technicalIdBuilder());
        }

        /// <summary>
        /// Modifiers run before the view model itself is appended. A null view model is allowed and
        /// gives an id built only from what the builder already held.
        /// </summary>
        public string CreateViewModelTechnicalId(object viewModel, TechnicalIdBuilder builder)
        {
            (viewModel as IViewModelTechnicalIdModifier)?.ModifyViewModelTechnicalId(builder);
            (viewModel as ConfirmationObject)?.ModifyViewModelTechnicalId(builder);
            if (viewModel != null)
                builder.AppendViewModel(viewModel);
            return TechnicalIdSerializer.Serialize(builder.Build());
        }

        public string CreateCommandTechnicalId(ClickInfo clickInfo)
        {
            TechnicalIdBuilder builder = _technicalIdBuilder();

            // A plain ClickInfo gives null here. In that case every command-only step is skipped,
            // and only the enum, view-model and list-item parts can be added.
            CommandInfo command = clickInfo as CommandInfo;
            (clickInfo.ViewModel as IViewModelTechnicalIdModifier)?.ModifyViewModelTechnicalId(builder);
            if (command != null)
                (clickInfo.ViewModel as ICommandTechnicalIdModifier)?.ModifyCommandTechnicalId(command, builder);
            (clickInfo.ViewModel as ConfirmationObject)?.ModifyViewModelTechnicalId(builder);
            if (command != null)
                (clickInfo.ViewModel as ConfirmationObject)?.ModifyCommandTechnicalId(command, builder);
            if (clickInfo.EnumValue != null)
                builder.AppendEnum(clickInfo.EnumValue);
            // Unlike CreateViewModelTechnicalId, this appends the view model without checking it
            // for null.
            builder.AppendViewModel(clickInfo.ViewModel);
            if (command != null)
            {
                // Only one branch applies, tried in order: source control, then RoutedUICommand,
                // then a non-empty ControlKey, then just the command. For example, a CommandInfo
                // with no source object, a RoutedUICommand and a ControlKey takes the second
                // branch, and its ControlKey is ignored.
                if (command.CommandSourceObject != null)
                {
                    builder.AppendCommand(command);
                    AppendCommandTypeEnum(command, builder);
                    builder.AppendControl(command.CommandSourceObject);
                }
                else if (command.Command is RoutedUICommand)
                {
                    builder.AppendUiRouteCommand(command);
                    AppendCommandTypeEnum(command, builder);
                }
                else if (!string.IsNullOrEmpty(command.ControlKey))
                {
                    // This is the only command branch that adds no command type enum.
                    builder.AppendViewFileName(command.ParentViewName);
                    builder.AppendControlKey(command.ControlKey);
                }
                else
                {
                    builder.AppendCommand(command);
                    AppendCommandTypeEnum(command, builder);
                }
            }
            else if (clickInfo is ListItemClickInfo listItemClickInfo)
            {
                builder.AppendItem(listItemClickInfo);
            }

            return TechnicalIdSerializer.Serialize(builder.Build());
        }

        /// <summary>
        /// Skips the enum part when the command has no CommandType, so such commands produce an id
        /// with fewer parts.
        /// </summary>
        private static void AppendCommandTypeEnum(CommandInfo command, TechnicalIdBuilder builder)
        {
            if (command.CommandType != null)
            {
                builder.AppendCommandTypeEnum(command.CommandType);
            }
        }
    }
}
