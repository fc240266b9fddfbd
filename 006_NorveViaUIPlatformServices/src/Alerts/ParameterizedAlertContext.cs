namespace NorveVia.UI.Platform.Services.Alerts
{
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// Class ParameterizedAlertContext.Implements the <see cref="AlertContext" />
    /// Implements the <see cref="IParameterizedAlertContext{T}" />
    /// </summary>
    /// <typeparam name="T">The object type.</typeparam>
    /// <seealso cref="AlertContext" />
    /// <seealso cref="IParameterizedAlertContext{T}" />
    public class ParameterizedAlertContext<T> : AlertContext, IParameterizedAlertContext<T>
        where T : PragueStruct
    {
        /// <summary>
        /// The request parameter
        /// </summary>
        private T _requestParameter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterizedAlertContext{T}" /> class.
        /// </summary>
        /// <param name="requestParameter">The request parameter.</param>
        public ParameterizedAlertContext(T requestParameter)
        {
            // The constructor rejects null, so a context always starts with a parameter.
            Guard.ArgumentIsNotNull(requestParameter, null, nameof(requestParameter));
            this.RequestParameter = requestParameter;
        }

        /// <inheritdoc />
        public T RequestParameter
        {
            get
            {
                // The getter checks the field again rather than trusting the constructor, so every
                // read guarantees a non-null request for the tracers and commands.
                Guard.ArgumentIsNotNull(this._requestParameter, null, nameof(this._requestParameter));
                return this._requestParameter;
            }

            private set
            {
                this._requestParameter = value;
            }
        }
    }
}
