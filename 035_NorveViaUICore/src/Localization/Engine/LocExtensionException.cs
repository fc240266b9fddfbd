/*
 * Exception type for localization extension errors; the policy's default handler wraps the
 * original exception in it and uses the handler description as the message.
 */
namespace NorveVia.UI.Core.Localization.Engine
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Описывает ошибку создания расширения локализации.
    /// </summary>
    [Serializable]
    public class LocExtensionException : Exception
    {
        public LocExtensionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        public LocExtensionException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Deserialization constructor, needed so the serializable exception can be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected LocExtensionException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
