using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Urls;
namespace NorveVia.UI.Core.Visuals.Converters.HtmlConverter
{
	#region

	

	#endregion
	/// <summary>
	/// </summary>
	/// <remarks>
	/// Часть приложения может провайдить для нас any content link to any app action. 
	/// Чтобы сделать HTML-строки параметризируемыми, можно добавлять шаблоны в сами HTML-строки (например, "{SomeModuleGuid}/Settings"). 
	/// Также приложение может провайдить набор команд через ресурсы представления.
	/// Здесь мы определяем, какие команды доступны для выполнения, затем отдаем их HtmlConverter-у для запуска. 
	/// </remarks>
	public class HtmlLinkHandlerBase : IHtmlLinkHandler
	{
		#region Private Members

				private readonly IOpenUrlServiceBase _openUrlService;

				#endregion Private Members

		#region Functions

		/// <summary>
		/// </summary>
		/// <param name="openUrlService">Обязательный сервис, который открывает переданный ему ресурс.</param>
		public HtmlLinkHandlerBase(IOpenUrlServiceBase openUrlService)
		{
			_openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
		}

		/// <summary>
		/// </summary>
		/// <param name="link">
		/// Link extracted from HTML.
		/// </param>
		/// <param name="dependencyObject"></param>
		/// <param name="getCommands"></param>
		/// <param name="contentType">Type of content link leading to</param>
		/// <param name="contentId">Id of content link leading to</param>
		/// <returns>
		/// 1) Command (either from resources or default) that can be executed for the link (if possible).
		///
		/// OR
		///
		/// 2) <see cref="IOpenUrlServiceBase"/>-based command.
		/// </returns>
		public virtual ICommand HandleLink(DependencyObject dependencyObject, Func<DependencyObject, Dictionary<string, ResourceCommand>> getCommands, string link, string contentType, string contentId)
		{

			// A command from the resource map is returned directly only when it can execute right
			// now. Otherwise the choice is put off until the link is actually clicked.
			if (TryGetCommands(link, dependencyObject, getCommands, out ICommand command))
			{
				return command;
			}
			// The lookup runs again at click time, so a command that becomes executable later is
			// still used. If it still cannot run, the link is opened through the URL service
			// together with its content type.
			return new DeferredHtmlLinkCommand(
				resolve: () => ResolveCommand(link, dependencyObject, getCommands),
				fallback: () => OpenUrl(link, contentType));
		}

		protected bool TryGetCommands(string link, DependencyObject dependencyObject, Func<DependencyObject, Dictionary<string, ResourceCommand>> getCommands, out ICommand command)
		{
			var commands = getCommands(dependencyObject);
			// Keys are compared by exact string equality, so a link must match its resource key
			// character for character.
			if (commands.Any(a => a.Key == link))
			{
				command = commands[link].Source;
				var nullCommand = command;

				// A key that is present but has a null Source is treated as a configuration error.
				// It does not fall through to opening the URL.
				Guard.IsNotNull(nullCommand, $"Can't provide command for link '{link}'");

				if (command.CanExecute(null))
				{
					return true;
				}
			}

			command = null;
			return false;
		}

		protected void OpenUrl(string link, string contentType)
		{
			_openUrlService.OpenUrl(link, contentType);
		}

		/// <summary>
		/// The bool result is not needed here, because a null command already tells the deferred
		/// command to use its fallback.
		/// </summary>
		private ICommand ResolveCommand(string link, DependencyObject dependencyObject, Func<DependencyObject, Dictionary<string, ResourceCommand>> getCommands)
		{
			TryGetCommands(link, dependencyObject, getCommands, out ICommand command);
			return command;
		}
		#endregion Functions

		private sealed class DeferredHtmlLinkCommand : ICommand
		{
			private readonly Func<ICommand> _resolve;
			private readonly Action _fallback;

			public DeferredHtmlLinkCommand(Func<ICommand> resolve, Action fallback)
			{
				_resolve = Guard.EnsureArgumentIsNotNull(resolve);
				_fallback = Guard.EnsureArgumentIsNotNull(fallback);
			}

			/// <summary>
			/// CanExecute is always true, so there is never a change to announce, and subscriptions
			/// are simply dropped.
			/// </summary>
			public event EventHandler CanExecuteChanged
			{
				add { }
				remove { }
			}

			public bool CanExecute(object parameter) => true;

			public void Execute(object parameter)
			{
				var command = _resolve();
				// The click parameter is passed through to both the check and the execution of the
				// resolved command.
				if (command != null && command.CanExecute(parameter))
				{
					command.Execute(parameter);
				}
				else
				{
					_fallback();
				}
			}
		}
	}
}
