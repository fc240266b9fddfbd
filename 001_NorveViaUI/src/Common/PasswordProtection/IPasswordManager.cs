/*
 * IProtectedAreaView
 */

using System;
using System.Security;
using JetBrains.Annotations;

namespace NorveVia.UI.Common.PasswordProtection
{
    /// <summary>
    /// The PasswordAreaIncludes* flags record what the user chose, while the
    /// ShouldConfirmPasswordOn* getters report what the application currently requires.
    /// </summary>
    [PublicAPI]
    public interface IPasswordManager
    {
        /// <summary>
        /// Сработает, когда будет изменен хотя бы один параметр
        /// </summary>
        event EventHandler PasswordSettingsChanged;

        /// <summary>
        /// true, если удаление приложения должно быть под паролем
        /// Выставляется через интерфейс IProtectedAreaView
        /// </summary>
        Boolean PasswordAreaIncludesUninstall { get; set; }

        /// <summary>
        /// true, если выход из приложения через "Выход" в основном меню должен быть под паролем
        /// Выставляется через интерфейс IProtectedAreaView
        /// </summary>
        Boolean PasswordAreaIncludesProgramExit { get; set; }

        /// <summary>
        /// true, если сохранение настроек должно быть под паролем
        /// </summary>
        Boolean PasswordAreaIncludesSaveSettings { get; set; }

        /// <summary>
        /// Возвращается состояние ПРИЛОЖЕНИЯ (т.е., если, нужно запрашивать пароль при выходе из приложения)
        /// Обычно в пользовательских диалогах следует спрашивать проверку пароля (через IShowProtected)
        /// </summary>
        bool ShouldConfirmPasswordOnExit { get; }

        /// <summary>
        /// Read-only counterpart of PasswordAreaIncludesSaveSettings, used when deciding whether to
        /// prompt.
        /// </summary>
        bool ShouldConfirmPasswordOnSaveSettings { get; }

        /// <summary>
        /// Read-only counterpart of PasswordAreaIncludesUninstall.
        /// </summary>
        bool ShouldConfirmPasswordOnUninstall { get; }

        /// <summary>
        /// Lets a caller skip a repeat prompt after a successful check that was remembered.
        /// </summary>
        bool IsPasswordVerified { get; }

        /// <summary>
        /// By default the check applies to this call only; pass rememberForSession as true so later
        /// checks can rely on IsPasswordVerified.
        /// </summary>
        bool VerifyPassword(SecureString password, bool rememberForSession = false);

        /// <summary>
        /// Accepts a SecureString so the plain text is not kept as a managed string.
        /// </summary>
        void SetPassword(SecureString password);

        /// <summary>
        /// Проверяет, установлен ли пароль у пользователя
        /// </summary>
        /// <returns>
        /// true, если пароль установлен,
        /// напротив, false
        /// </returns>
        bool IsPasswordSet();

        /// <summary>
        /// Changes to the area flags are set first and then committed here; call it after editing
        /// them.
        /// </summary>
        void ApplyChanges();
    }
}
