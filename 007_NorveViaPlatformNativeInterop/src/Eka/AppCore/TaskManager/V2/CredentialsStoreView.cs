using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    /// <summary>
    /// The credentials store of a task configuration, in the configuration's own memory: Value is
    /// the credentials record it holds.
    /// </summary>
    public sealed unsafe class CredentialsStoreView
    {
        private readonly IStructHolder m_holder;
        private readonly eka.CredentialsStore* m_store;

        internal CredentialsStoreView(IStructHolder holder, eka.CredentialsStore* store)
        {
            m_holder = holder;
            m_store = store;
        }

        public Credentials Value => new Credentials(m_holder, m_store);

        /// <summary>
        /// Replaces the stored credentials with a copy of the given ones.
        /// </summary>
        public void Assign(Credentials credentials)
        {
            Module1.AssignCredentialsStore(m_store, (app_core.task_manager.v2.Credentials*)credentials.m_holder.GetValue());
            GC.KeepAlive(credentials);
        }

        public override bool Equals(object obj) => obj is CredentialsStoreView other && Value.Equals(other.Value);

        public override int GetHashCode() => 0;
    }
}
