namespace NorveVia.UI.Core.Localization.Engine
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Описывает ошибку установки значения параметра расширения локализации.
    /// </summary>
    [Serializable]
    public class UnresolvedParamValueException : LocExtensionException
    {
        public UnresolvedParamValueException(string paramName, string message, Exception innerException)
            : base(message, innerException)
        {
            // The name is kept only in memory and is not part of the serialized data.
            ParamName = paramName;
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="paramName">Имя параметра.</param>
        /// <param name="message">Сообщение об ошибке.</param>
        public UnresolvedParamValueException(string paramName, string message)
            : base(message)
        {
            ParamName = paramName;
        }

        /// <summary>
        /// Unlike UnresolvedParamException, ParamName is neither written nor read back here, so it
        /// is null after deserialization.
        /// </summary>
        protected UnresolvedParamValueException(
            SerializationInfo info, 
            StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Имя параметра.
        /// </summary>
        public string ParamName { get; private set; }
    }
}
