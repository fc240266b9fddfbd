/*
 * Localization exception that also records which parameter could not be resolved, and keeps that
 * name through serialization.
 */
namespace NorveVia.UI.Core.Localization.Engine
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Описывает ошибку получения необходимого значения параметра.
    /// </summary>
    [Serializable]
    public sealed class UnresolvedParamException : LocExtensionException
    {
        public UnresolvedParamException(string paramName, string message, Exception innerException)
            : base(message, innerException)
        {
            // ParamName is stored as given; a null name is not rejected.
            ParamName = paramName;
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="paramName">Имя параметра.</param>
        /// <param name="message">Сообщение об ошибке.</param>
        public UnresolvedParamException(string paramName, string message)
            : base(message)
        {
            ParamName = paramName;
        }

        /// <summary>
        /// Being private is enough because the class is sealed; it restores ParamName from the same
        /// key GetObjectData writes, so renaming the key on one side breaks deserialization.
        /// </summary>
        private UnresolvedParamException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
            ParamName = info.GetString("ParamName");
        }

        /// <summary>
        /// Имя параметра.
        /// </summary>
        public string ParamName { get; private set; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, then ParamName under the key the private constructor
            // reads back.
            base.GetObjectData(info, context);
            info.AddValue("ParamName", ParamName);
        }
    }
}
