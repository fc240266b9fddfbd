/*
 * Resolves named parameters through the base ParametrizationService. While the UCP registration is
 * unconfirmed, it withholds the token and UserId parameters and returns an empty string for them.
 */
namespace NorveVia.Kis.UI.Services
{
    using NorveVia.Kis.UI.Common;
    using System;
    using System.Linq;
    using NorveVia.Kis.UI.Common;
    using NorveVia.Kis.UI.Ucp.Services;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;
    using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Framework.Extensions.Enumerables;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    public sealed class KisParametrizationService
        : ParametrizationService
    {
        private static readonly ComponentTracer _tracer  = ComponentTracer.Get("Ipm");
        
        private readonly IUcpClient _ucpClient;
        /// <summary>
        /// Names are compared case-insensitively, so "TOKEN" or "userid" are withheld as well.
        /// </summary>
        private readonly string[] _tokensToSkip = new[] { "token", "UserId" };

        public KisParametrizationService(
            IParamResolver blParamResolver,
            IProductNameProvider productNameProvider,
            IUcpClient ucpClient)
            : base(blParamResolver, productNameProvider)
        {
            _ucpClient = Guard.EnsureArgumentIsNotNull(ucpClient);
        }

        public override object Resolve(string paramName)
        {
            // Both conditions must hold. A name outside the list always goes to the base resolver,
            // and "token" resolves normally once registration is confirmed.
            if (_ucpClient.RegistrationIsUnconfirmed() && _tokensToSkip.Contains(t => string.Equals(paramName, t, StringComparison.InvariantCultureIgnoreCase)))
            {
                _tracer.TraceInformation($"Parametrization service received parameter {paramName}. Skipped resolving, returned empty string.");
                return string.Empty;
            }

            return base.Resolve(paramName);
        }
    }
}
