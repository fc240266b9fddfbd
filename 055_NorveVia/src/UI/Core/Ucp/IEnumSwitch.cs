using System;

namespace NorveVia.UI.Core.Ucp
{
    /// <summary>
    /// Matches a result code against groups of values, and Default covers what none of them match.
    /// </summary>
    public interface IEnumSwitch<TResultCode>
    {
        /// <summary>
        /// Perform an action if result code is in range of supplied match values
        /// </summary>
        /// <returns>Self</returns>
        IEnumSwitch<TResultCode> Switch(Action action, params TResultCode[] match);
        /// <summary>
        /// Runs the action when no Switch call has matched.
        /// </summary>
        void Default(Action action);
    }
}
