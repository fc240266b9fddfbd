namespace NorveVia.UI.Platform.Services.Alerts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Class AlertProcessingException.Extends <see cref="Exception" />
    /// </summary>
    /// <typeparam name="T">The action type.</typeparam>
    /// <seealso cref="Exception" />
    [Serializable]
    public class AlertProcessingException<T> : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertProcessingException{T}" /> class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="alertString">The alert string.</param>
        /// <param name="inner">The inner.</param>
        public AlertProcessingException(
            T action,
            string alertString,
            Exception inner)
            : base(string.Format("Exception thrown while processing {0} (hash={1}): {2}", typeof(T).Name, action.GetHashCode(), alertString), inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertProcessingException{T}" /> class.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        protected AlertProcessingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
