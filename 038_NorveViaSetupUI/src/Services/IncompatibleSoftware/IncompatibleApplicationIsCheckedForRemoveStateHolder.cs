using System.Collections.Generic;

namespace NorveVia.Setup.UI.Services.IncompatibleSoftware
{
    /// <summary>
    ///     класс, хранящий состояние выбора несовместимоо софта для удаления
    /// </summary>
    public class IncompatibleApplicationIsCheckedForRemoveStateHolder : IIncompatibleApplicationIsCheckedForRemoveStateHolder
    {
        /// <summary>
        /// Only explicitly set applications are stored; every other id reads as checked for
        /// removal.
        /// </summary>
        private readonly Dictionary<string, bool> _states = new Dictionary<string, bool>();

        /// <summary>
        ///  default value - Все приложения к удалению отмечены
        /// </summary>
        private const bool DefaultValue = true;

        /// <summary>
        ///     получить значение для приложения <see cref="IIncompatibleApplicationIsCheckedForRemoveStateHolder"/>
        ///     после установки обязательно вызвать `Save` <see cref="ISettingsStorageManager"/>, чтобы полученные значения сохранились в бд
        /// </summary>
        public bool this[string applicationId]
        {
            get
            {
                bool state;
                return _states.TryGetValue(applicationId, out state) ? state : DefaultValue;
            }

            set { _states[applicationId] = value; }
        }

        /// <summary>
        ///     задано ли состояние приложения <see cref="IIncompatibleApplicationIsCheckedForRemoveStateHolder"/>
        ///     для приложения defaultProductCode == false
        ///     для остальных (бэкенд) true
        ///     нужно для определения есть ли такое приложение, нужно для того, чтобы отдавать только не удаленные приложения
        ///     при некорректном ответе со стороны бэка, когда массив пуст
        /// </summary>
        public bool HasDefinedStateForApplication(string appId)
        {
            // Tells an unknown id apart from one explicitly set, since the indexer returns true
            // for both a stored true and a missing entry.
            return _states.ContainsKey(appId);
        }
    }
}
