using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.UI.Core.Shared.SingleSignOn;
using NorveVia.UI.Framework.Guards;
using System;

namespace NorveVia.Platform.UI.Shell.Services
{
	/// <summary>
	/// This is specific implementation of <see cref="CoreSsoOptionsProvider"/>.
	/// Whenever a client calls <see cref="IsOpenIdSingleSignOnEnabled"/> method, current implementation reads feature flags provider and returns its value.
	/// </summary>
	public sealed class SsoOptionsProvider : CoreSsoOptionsProvider
	{
		/// <summary>
		/// <para>Creates an instance.</para>
		/// </summary>
		/// <param name="ssoOptionsAvailabilityProvider">
		/// <para>Instance of type <see cref="ISsoOptionsAvailabilityProvider"/>.</para>
		/// <para>Passed as is to <see cref="CoreSsoOptionsProvider(ISsoOptionsAvailabilityProvider)"/> constructor.</para>
		/// </param>
		/// <param name="featureFlagsProvider">
		/// <para>Instance of type <see cref="FeatureFlagsProvider"/>, which is lazily evaluated.</para>
		/// </param>
		public SsoOptionsProvider(ISsoOptionsAvailabilityProvider ssoOptionsAvailabilityProvider, Lazy<FeatureFlagsProvider> featureFlagsProvider)
			: base(ssoOptionsAvailabilityProvider)
		{
			// Guard throws on a null lazy wrapper, but the provider itself is not created here; it
			// is resolved on the first call to IsOpenIdSingleSignOnEnabled.
			_featureFlagsProvider = Guard.EnsureArgumentIsNotNull(featureFlagsProvider);
		}

		/// <inheritdoc cref="CoreSsoOptionsProvider.IsOpenIdSingleSignOnEnabled"/>
		/// <returns>
		/// <para><see cref="FeatureFlagsProvider.IsOpenIdSingleSignOnEnabled"/>.</para>
		/// </returns>
		public override bool IsOpenIdSingleSignOnEnabled()
		{
			// The flag is read on every call rather than cached, so a change in the feature flags
			// provider is seen by the next caller.
			return _featureFlagsProvider.Value.IsOpenIdSingleSignOnEnabled;
		}

		/// <summary>
		/// Kept lazy so constructing this provider never forces the feature flags provider to be
		/// built.
		/// </summary>
		private readonly Lazy<FeatureFlagsProvider> _featureFlagsProvider;
	}
}
