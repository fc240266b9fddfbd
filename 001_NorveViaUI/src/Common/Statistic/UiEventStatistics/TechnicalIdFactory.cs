/*
 * Builds string technical identifiers for view models and for click or command events. The view
 * model, and a ConfirmationObject if it is one, first adjust a TechnicalIdBuilder; the code then
 * appends its own parts and serializes the built result with TechnicalIdSerializer. The
 * one-argument view-model method and the command method take a fresh builder from the injected
 * delegate on every call.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics;

using System;
using NorveVia.UI.Core.Interactivity;

public sealed class TechnicalIdFactory : ITechnicalIdFactory
{
	private readonly Func<TechnicalIdBuilder> _technicalIdBuilder;

	public TechnicalIdFactory(Func<TechnicalIdBuilder> technicalIdBuilder) =>
			_technicalIdBuilder = technicalIdBuilder;

	public string CreateViewModelTechnicalId(object viewModel) =>
			CreateViewModelTechnicalId(viewModel, _technicalIdBuilder.Invoke());

	/// <summary>
	/// Modifiers run before AppendViewModel, so their changes reach the builder ahead of the
	/// view-model part. A null view model appends nothing but is still serialized.
	/// </summary>
	public string CreateViewModelTechnicalId(object viewModel, TechnicalIdBuilder builder)
	{
		(viewModel as IViewModelTechnicalIdModifier)
				?.ModifyViewModelTechnicalId(builder);

		if (viewModel is Framework.UiKit.Interactivity.ConfirmationObject confirmationObject)
			confirmationObject.ModifyViewModelTechnicalId(builder);

		if (viewModel is not null)
			builder.AppendViewModel(viewModel);

		return TechnicalIdSerializer.Serialize(builder.Build());
	}

	public string CreateCommandTechnicalId(Core.Statistic.ClickInfo clickInfo)
	{
		TechnicalIdBuilder builder = _technicalIdBuilder.Invoke();
		var commandInfo = clickInfo as Core.Statistic.CommandInfo;
		(clickInfo.ViewModel as IViewModelTechnicalIdModifier)?.ModifyViewModelTechnicalId(builder);
		if (clickInfo is Core.Statistic.CommandInfo c)
		{
			(clickInfo.ViewModel as ICommandTechnicalIdModifier)
					?.ModifyCommandTechnicalId(c, builder);
		}

		if (clickInfo.ViewModel is Framework.UiKit.Interactivity.ConfirmationObject confirmationObject)
			confirmationObject.ModifyViewModelTechnicalId(builder);

		if (clickInfo is Core.Statistic.CommandInfo c1
				&& clickInfo.ViewModel is Framework.UiKit.Interactivity.ConfirmationObject confirmationObject2)
			confirmationObject2.ModifyCommandTechnicalId(c1, builder);

		if (clickInfo.EnumValue is {} value)
			builder.AppendEnum(value);

		builder.AppendViewModel(clickInfo.ViewModel);
		// The first matching branch decides the parts. A non-null source control adds command,
		// type and control. A RoutedUICommand adds the routed command and type. A non-empty
		// ControlKey adds the view file name and key. Otherwise only command and type are added.
		if (commandInfo is not null)
		{
			if (commandInfo.CommandSourceObject is not null)
			{
				builder.AppendCommand(commandInfo);
				AddCommandType(commandInfo, builder);
				builder.AppendControl(commandInfo.CommandSourceObject);
			}
			else if (commandInfo.Command is System.Windows.Input.RoutedUICommand)
			{
				builder.AppendUiRouteCommand(commandInfo);
				AddCommandType(commandInfo, builder);
			}
			else if (!string.IsNullOrEmpty(commandInfo.ControlKey))
			{
				builder.AppendViewFileName(commandInfo.ParentViewName);
				builder.AppendControlKey(commandInfo.ControlKey);
			}
			else
			{
				builder.AppendCommand(commandInfo);
				AddCommandType(commandInfo, builder);
			}
		}
		else
		{
			// Clicks that are not commands add item data only when they are list-item clicks.
			if (clickInfo is Core.Statistic.ListItemClickInfo listItemClickInfo)
				builder.AppendItem(listItemClickInfo);
		}

		return TechnicalIdSerializer.Serialize(builder.Build());
	}

	/// <summary>
	/// Appends the command type only when one is set.
	/// </summary>
	private static void AddCommandType(Core.Statistic.CommandInfo command,
			TechnicalIdBuilder builder)
	{
		if (command.CommandType is not null)
		{
			builder.AppendCommandTypeEnum(command.CommandType);
		}
	}
}
