/*
 * Extends the base exception signature config. DevelopmentStateException is added to the types not
 * ignored during first-chance handling, and three gRPC server-call stack signatures are added to
 * the excluded InvalidOperationException signatures.
 */
using System.Linq;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Exceptions;
using NorveVia.UI.Core.Extensions;

namespace NorveVia.Ksde.UI.Exceptions;

public sealed class ExceptionSignaturesConfig : LanrotorExceptionSignaturesConfig
{
    public ExceptionSignaturesConfig() : base(false, false)
    {
        // Distinct keeps a single entry if the base already lists the type.
        ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling = ExceptionTypesNotIgnoredOnFirstChanceExceptionHandling
            .Concat([typeof(DevelopmentStateException)])
            .Distinct();

        ExcludedInvalidOperationExceptionSignatures = ExcludedInvalidOperationExceptionSignatures
            .CombineStringsDistinct(["Grpc.Core.Internal.AsyncCallServer`2.SendStatusFromServerAsync",
                                    "Grpc.Core.Internal.UnaryServerCallHandler`2.HandleCall",
                                    "Grpc.Core.Server.HandleCallAsync"]);
    }
}
