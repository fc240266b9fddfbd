/*
 * Decides once, at construction, whether an online support-chat link can be offered, using
 * settings from an IpmContentProvider. Availability needs content to be present, its
 * DisableSupportChatLink flag to be off, and a chat URI, title and description that are all
 * non-empty. Title, Description and LaunchOnlineChatCommand are filled in only once the first two
 * checks pass. The command opens the chat URI in the default browser.
 */
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Ipm.Services;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Support.ViewModel
{
	public sealed class OnlineChatSupportLinkViewModel : BaseViewModel
    {
		private static readonly ComponentTracer Tracer = ComponentTracer.Get("Support");

		public bool IsAvailable { get; }

        public string Title { get; }

        public string Description { get; }

        public ICommand LaunchOnlineChatCommand { get; }

        public OnlineChatSupportLinkViewModel(IpmContentProvider<SupportChatLinkSettings> supportChatLinkSettingsProvider)
		{
			Guard.ArgumentIsNotNull(supportChatLinkSettingsProvider, "supportChatLinkSettingsProvider");
			Option<SupportChatLinkSettings> content = supportChatLinkSettingsProvider.GetContent();
			Tracer.TraceInformation($"SupportChatLinkSettings have value : {content.HasValue}");
			// First stage: content is present and the link is not disabled. If this fails, Title,
			// Description and LaunchOnlineChatCommand stay null.
			IsAvailable = content.HasValue && !content.Value.DisableSupportChatLink;
			if (IsAvailable)
			{
				SupportChatLinkSettings value = content.Value;
				Title = value.Title;
				Description = value.Description;
				string supportChatUri = value.ChatUri;
				// Second stage narrows the result. For example, with content present and enabled
				// but an empty Description, IsAvailable ends up false, while Title and the command
				// are still set.
				IsAvailable = (!string.IsNullOrEmpty(supportChatUri) && !string.IsNullOrEmpty(Title) && !string.IsNullOrEmpty(Description));
				Tracer.TraceInformation($"Is support chat available: {IsAvailable} Title={Title} Description={Description} Uri={supportChatUri}");
				// The action captures the local URI; its can-execute check reads IsAvailable,
				// which is fixed once construction finishes.
				LaunchOnlineChatCommand = new NavigateExternalCommand(delegate
				{
					WebBrowserLauncher.OpenInDefaultBrowserAsync(supportChatUri);
				}, () => IsAvailable);
			}
		}
	}
}
