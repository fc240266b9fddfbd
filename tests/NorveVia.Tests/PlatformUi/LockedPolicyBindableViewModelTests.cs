using NorveVia.Kis.UI.Settings.ViewModel.Common;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    public class LockedPolicyBindableViewModelTests
    {
        public sealed class Policy
        {
            public bool Value { get; set; }
            public bool Mandatory { get; set; }
        }

        public sealed class Model
        {
            public Policy Enabled { get; } = new Policy();
            public Policy Level { get; } = new Policy();
        }

        private sealed class ViewModel : LockedPolicyBindableViewModel<Model>
        {
            public ViewModel(Model model) : base("Test")
            {
                Current = model;
                Bind(nameof(Model.Enabled), s => s.Enabled.Value);
                BindLockedCheck("HeuristicLevel", s => s.Level);
            }

            public Model Current { get; }
            protected override Model Model => Current;
        }

        [Fact]
        public void APropertyIsLockedWhileItsPolicyValueIsMandatory()
        {
            var model = new Model();
            var viewModel = new ViewModel(model);

            Assert.True(viewModel["Enabled"]);
            Assert.True(viewModel["HeuristicLevel"]);
            Assert.True(viewModel["NotBound"]);

            model.Enabled.Mandatory = true;
            model.Level.Mandatory = true;

            Assert.False(viewModel["Enabled"]);
            Assert.False(viewModel["HeuristicLevel"]);
        }
    }
}
