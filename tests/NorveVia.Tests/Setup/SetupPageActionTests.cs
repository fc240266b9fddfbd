using System.Collections.Generic;
using System.Threading;
using NorveVia.Setup.UI.InteropLayer;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Agreements;
using Xunit;
using EulaSettings = NorveVia.Setup.UI.Settings.EulaSettings;
using RawEulaSettings = NorveVia.Setup.UI.InteropLayer.Settings.EulaSettings;

namespace NorveVia.Tests.Setup
{
    /// <summary>
    /// A page's action goes as the setup joins it: the page's view model, the backend facade that the
    /// entry point registers as both its action callback and its page model provider, and the
    /// interop's BackendSupport, which calls the late-bound backend by member name on the thread that
    /// serves its queue.
    /// </summary>
    public class SetupPageActionTests
    {
        [Fact]
        public void AcceptingAnAgreementSubmitsAgreeUnderThePageName()
        {
            var backend = new RecordingBackend(SetupPageId.KsnPage);

            RunWithBackend(backend, facade => new KsnAgreementPageViewModel(facade, facade).Accept.Execute(null));

            Assert.Equal(new[] { "KSN_PAGE: Agree" }, backend.Calls);
        }

        [Fact]
        public void AcceptingTheEulaStoresTheTickedBoxesBeforeAgreeing()
        {
            var backend = new RecordingBackend(SetupPageId.EulaPage);

            RunWithBackend(backend, facade =>
            {
                var page = new EulaAgreementPageViewModel(facade, facade, new SettingsController<EulaSettings>(facade), facade);
                page.IsEulaAccepted = true;
                page.IsPrivacyPolicyAccepted = true;
                page.Accept.Execute(null);
            });

            Assert.Equal(new[] { "EULA settings: True, True", "EULA_PAGE: Agree" }, backend.Calls);
        }

        private static void RunWithBackend(RecordingBackend backend, System.Action<BackendFacade> act)
        {
            var support = new BackendSupport(backend);
            var queue = new Thread(support.ProcessCallbacksInCurrentThread);
            queue.Start();
            try
            {
                act(new BackendFacade(support));
            }
            finally
            {
                support.StopProcessQueue();
                queue.Join();
            }
        }

        /// <summary>The installer's side as BackendSupport calls it: by member name, results by reference.</summary>
        public sealed class RecordingBackend
        {
            private readonly MapPair[] _pageModel;

            public RecordingBackend(string pageName)
            {
                _pageModel = new[]
                {
                    new MapPair { Key = (int)WpfModelDataId.PageName, Value = pageName },
                    new MapPair { Key = (int)WpfModelDataId.AgreementText, Value = "text" },
                    new MapPair { Key = (int)WpfModelDataId.HasKsdeInBundle, Value = false },
                    new MapPair { Key = (int)WpfModelDataId.IsWizardStep, Value = true },
                };
            }

            public List<string> Calls { get; } = new List<string>();

            public void GetPageModel(out MapPair[] pageModel) => pageModel = _pageModel;

            public void IsGdpr(out bool isGdpr) => isGdpr = false;

            public void GetEulaSettings(out RawEulaSettings settings) => settings = default;

            public void SetEulaSettings(RawEulaSettings settings) =>
                Calls.Add($"EULA settings: {settings.IsEulaAgree}, {settings.IsPrivacyPolicyAgree}");

            public void OnActionSubmit(string pageId, string action) => Calls.Add($"{pageId}: {action}");
        }
    }
}
