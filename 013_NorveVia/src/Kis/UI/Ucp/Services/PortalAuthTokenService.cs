/*
 * Turns a callback-based native token request into a Task that yields an optional token response.
 * The token provider is built lazily from the factory and the lazily resolved UCP client, so
 * neither is touched until a token is first requested. Each GetPortalAuthTokenAsync call takes a
 * callback from the factory and attaches local handlers that detach themselves and complete a
 * TaskCompletionSource. It then starts the native request. A nonzero start code or an OnError
 * callback yields None.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using static NorveVia.UI.Core.OptionExtensions;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
namespace NorveVia.Kis.UI.Ucp.Services;

public sealed class PortalAuthTokenService : IPortalAuthTokenService
{
    private readonly Lazy<IPortalAuthTokenProviderFactory> _tokenProviderFactory;
    /// <summary>
    /// Wraps ResolveTokenProvider so the provider is created once, on first use. With this Lazy
    /// constructor's default mode, an exception thrown during resolution is cached and rethrown on
    /// every later access.
    /// </summary>
    private readonly Lazy<IPortalAuthTokenProvider> _tokenProvider;
    private readonly Lazy<IUcpClient> _ucpClient;
    private readonly Func<PortalAuthTokenCallback> _tokenInfoCallbackFactory;

    public PortalAuthTokenService(Lazy<IPortalAuthTokenProviderFactory> portalAuthTokenProviderFactory, Lazy<IUcpClient> ucpClient, Func<PortalAuthTokenCallback> portalAuthTokenInfoCallbackFactory)
    {
        Guard.ArgumentIsNotNull(portalAuthTokenProviderFactory, parameterName: "portalAuthTokenProviderFactory");
        Guard.ArgumentIsNotNull(ucpClient, parameterName: "ucpClient");
        Guard.ArgumentIsNotNull(portalAuthTokenInfoCallbackFactory, parameterName: "portalAuthTokenInfoCallbackFactory");
        _tokenProviderFactory = portalAuthTokenProviderFactory;
        _tokenProvider = new Lazy<IPortalAuthTokenProvider>(() => ResolveTokenProvider());
        _ucpClient = ucpClient;
        _tokenInfoCallbackFactory = portalAuthTokenInfoCallbackFactory;
    }

    private IPortalAuthTokenProvider ResolveTokenProvider()
    {
        ResultCode resultCode = _tokenProviderFactory.Value.CreateAuthTokenProvider(_ucpClient.Value, out var tokenProvider);
        // A nonzero code is only logged. The null check below decides whether resolution fails, so
        // a provider returned alongside an error code is still used.
        if (resultCode != 0)
        {
            Tracer.TraceError($"{"IPortalAuthTokenProviderFactory"}.{"CreateAuthTokenProvider"} failed with ResultCode: {resultCode}");
        }

        Guard.IsNotNull(tokenProvider, "Failed to resolve IPortalAuthTokenProvider", "tokenProvider");
        return tokenProvider;
    }

    public Task<Option<PortalAuthTokenResponse>> GetPortalAuthTokenAsync()
    {
        var taskCompletionSource = new TaskCompletionSource<Option<PortalAuthTokenResponse>>();
        // The callback comes from the factory on every call. The handlers below capture this
        // call's completion source.
        var callback = _tokenInfoCallbackFactory();

        void HandleSuccess(PortalAuthTokenResponse authTokenInfo)
        {
            // Both events are detached before completing, so the callback keeps no reference to
            // this call's completion source. TrySetResult makes a second completion attempt a
            // no-op rather than an exception.
            callback.OnSuccess -= HandleSuccess;
            callback.OnError -= HandleError;
            taskCompletionSource.TrySetResult(authTokenInfo.Optional());
        }

        void HandleError(NorveVia.Platform.NativeInterop.Eka.Ucp.UcpResultCode ucpResultCode)
        {
            callback.OnSuccess -= HandleSuccess;
            callback.OnError -= HandleError;
            // The UCP error code is discarded. The caller sees only None.
            taskCompletionSource.TrySetResult(Option<PortalAuthTokenResponse>.None);
        }

        // Handlers are attached before the request starts, so a callback raised during
        // GetAuthTokenAsync is not missed.
        callback.OnSuccess += HandleSuccess;
        callback.OnError += HandleError;
        ResultCode resultCode = _tokenProvider.Value.GetAuthTokenAsync(callback, out var _);
        if (resultCode != 0)
        {
            Tracer.TraceError($"{"IPortalAuthTokenProvider"}.{"GetAuthTokenAsync"} failed: {resultCode}");
            // A failed start returns an already completed None task instead of the completion
            // source's task.
            return Task.FromResult(Option<PortalAuthTokenResponse>.None);
        }

        return taskCompletionSource.Task;
    }

    private static readonly ComponentTracer Tracer = ComponentTracer.Get("BrinenoPortal");
}
