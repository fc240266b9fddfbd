using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.UI.Core.Services.Configurable;
namespace NorveVia.Kis.UI.Services.VirtualKeyboard {
    /// <summary>
    /// Роутер <see cref="ShowVirtualKeyboard">виртуальной клавиатуры</see>
    /// </summary>
    public interface IVirtualKeyboardViewLauncher {
        /// <summary>
        /// Показать страницу исключений виртуальной клавиатуры
        /// </summary>
        /// <param name="settings">Общие настройки</param>
        /// <param name="defferedChangesViewModel">Модель отложенных изменений</param>
        void ShowVirtualKeyboardExclusions(ICommitableConfigurableValue<UserSettings> settings, IDefferedChangesViewModel defferedChangesViewModel);
        /// <summary>
        /// Opens the virtual keyboard itself. Its exclusions page takes the same settings and
        /// deferred-changes pair as ShowSecureKeyboardExclusions.
        /// </summary>
        void ShowVirtualKeyboard();
        /// <summary>
        /// Takes no error details, so the dialog cannot vary with the cause.
        /// </summary>
        void ShowVirtualKeyboardErrorDialog();
    }
}
