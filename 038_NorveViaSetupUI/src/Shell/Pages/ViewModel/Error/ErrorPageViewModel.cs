/*
 * Builds an error page's displayed state once, at construction, from a key/value page model: a
 * caption, an optional description, an error type and up to five commands with their labels. Each
 * optional entry is looked up with TryGetValue. When its key is absent, the matching command and
 * label stay null. Every command passes a string action id taken from the model to SubmitAction,
 * except the cleanup-tool command, which passes a fixed id. No property changes after
 * construction, and no change notification is raised here.
 */
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Error
{
    public sealed class ErrorPageViewModel : BaseWpfPageViewModel
    {
        public ErrorPageViewModel([NotNull] IActionCallback callback,
                                  [NotNull] IWpfPageModelProvider modelProvider)
            : base(callback, modelProvider)
        {
            // Initialize reads PageModel, so it has to run after the base constructor has received
            // the model provider.
            Initialize();
        }

        public GuiErrorTypeId ErrorType { get; private set; }

        public string ErrorCaption { get; private set; }

        public string ErrorDescription { get; private set; }

        public bool IsErrorDescriptionEmpty { get; private set; }

        public bool IsShowRunDiskCleanupToolLink { get; private set; }

        public string MainActionName { get; private set; }

        public string AdditionalActionName { get; private set; }

        public string LinkActionName { get; private set; }

        public string DescriptionLinkActionName { get; private set; }

        public ICommand MainCommand { get; private set; }

        public ICommand AdditionalCommand { get; private set; }

        public ICommand LinkCommand { get; private set; }

        public ICommand DescriptionLinkCommand { get; private set; }

        public ICommand RunDiskCleanupToolLinkCommand { get; private set; }

        private void Initialize()
        {
            // Common is the fallback, and it is kept when the model has no GuiErrorTypeId entry.
            ErrorType = GuiErrorTypeId.Common;
            ErrorCaption = (string)PageModel[WpfModelDataId.ErrorHeader];

            object res;
            if (PageModel.TryGetValue(WpfModelDataId.GuiErrorTypeId, out res))
            {
                // This is an unboxing cast: the stored value must be a boxed GuiErrorTypeId, or
                // InvalidCastException is thrown.
                ErrorType = (GuiErrorTypeId)res;
            }

            object error;
            if (PageModel.TryGetValue(WpfModelDataId.ErrorDescription, out error))
            {
                ErrorDescription = (string)error;
            }

            // This is true both when the description key is missing (ErrorDescription stays null)
            // and when it maps to an empty string.
            IsErrorDescriptionEmpty = string.IsNullOrEmpty(ErrorDescription);
            
            object descriptionLinkAction;
            if (PageModel.TryGetValue(WpfModelDataId.ErrorDescriptionLinkActionId, out descriptionLinkAction))
            {
                // The lambda captures descriptionLinkAction, so the cast to string happens each
                // time the command runs, not here. The same holds for the other action lambdas
                // below.
                DescriptionLinkCommand = new NavigateExternalCommand(() => SubmitAction((string) descriptionLinkAction));
                DescriptionLinkActionName = (string)PageModel[WpfModelDataId.ErrorDescriptionLinkActionName];
            }

            object mainAction;
            if (PageModel.TryGetValue(WpfModelDataId.MainActionId, out mainAction))
            {
                MainCommand = new DelegateCommand(() => SubmitAction((string)mainAction));
                MainActionName = (string)PageModel[WpfModelDataId.MainActionName];
            }

            object addAction;
            if (PageModel.TryGetValue(WpfModelDataId.AdditionalActionId, out addAction))
            {
                AdditionalCommand = new DelegateCommand(() => SubmitAction((string)addAction));
                AdditionalActionName = (string)PageModel[WpfModelDataId.AdditionalActionName];
            }

            object linkAction;
            if (PageModel.TryGetValue(WpfModelDataId.LinkActionId, out linkAction))
            {
                // The second delegate compares ErrorType against ContinueInstallation through
                // NotIn. It reads ErrorType when it is called, not when the command is built.
                LinkCommand = new NavigateCommand(() => SubmitAction((string)linkAction),
                                                  () => ErrorType.NotIn(GuiErrorTypeId.ContinueInstallation));
                LinkActionName = (string)PageModel[WpfModelDataId.LinkActionName];
            }

            object isShowRunDiskCleanupToolLink;
            if (PageModel.TryGetValue(WpfModelDataId.IsShowRunDiskCleanupToolLink, out isShowRunDiskCleanupToolLink))
            {
                IsShowRunDiskCleanupToolLink = (bool)isShowRunDiskCleanupToolLink;
                // The command is created whenever the key exists, even when its value is false, so
                // the command's presence does not reflect the flag. A missing key leaves the flag
                // false and the command null.
                RunDiskCleanupToolLinkCommand = new DelegateCommand(() => SubmitAction("RunDiskCleanupTool"));
            }
        }
    }
}
