using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels
{
    /// <summary>
    /// Keeps the wizard's current session, so that leaving the wizard and coming back resumes it;
    /// once that session is finished the next request starts a new one.
    /// </summary>
    public sealed class VaultCreationSessionHolder
    {
        private readonly Func<VaultCreationSession> _sessionFactory;
        private VaultCreationSession _session;

        public VaultCreationSessionHolder(Func<VaultCreationSession> sessionFactory)
        {
            _sessionFactory = Guard.EnsureArgumentIsNotNull(sessionFactory);
        }

        internal VaultCreationSessionHolder(VaultCreationSession session, Func<VaultCreationSession> sessionFactory)
            : this(sessionFactory)
        {
            _session = session;
        }

        public VaultCreationSession GetOrCreateVaultCreationSession()
        {
            if (_session == null || _session.IsFinished)
            {
                _session = _sessionFactory();
            }

            return _session;
        }
    }
}
