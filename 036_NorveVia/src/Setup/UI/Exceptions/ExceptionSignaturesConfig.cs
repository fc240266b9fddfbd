/*
 * Exception signature configuration that passes false for both base constructor flags.
 */
using NorveVia.UI.Core.Exceptions;

namespace NorveVia.Setup.UI.Exceptions
{
    public class ExceptionSignaturesConfig : ExceptionSignaturesConfigBase
    {
        public ExceptionSignaturesConfig() : base(false, false)
        {
        }
    }
}
