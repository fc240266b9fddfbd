/*
 * View model for the trial migration window. It exposes commands for running the migration and for
 * learning more. It also exposes a CloseWindowFlag whose private setter goes through SetProperty,
 * so bindings on the flag are notified when it changes.
 */
#pragma warning disable CS1591
#nullable enable
namespace NorveVia.Kart.UI.Trial.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Kis.UI.Services;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Executing;
    using NorveVia.UI.Platform.Services;

    public sealed class TrialMigrationViewModel : BaseViewModel
    {
        private bool _closeWindowFlag;

        public ICommand RunMigration { get; }

        public ICommand LearnMore { get; }

        public bool CloseWindowFlag
        {
            get => _closeWindowFlag;
            private set => SetProperty(ref _closeWindowFlag, value);
        }
    }
}
