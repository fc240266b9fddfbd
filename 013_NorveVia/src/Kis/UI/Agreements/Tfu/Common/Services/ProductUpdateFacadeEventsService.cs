/*
 * Lets internal code announce that old-product information changed. SilentUpdateService subscribes
 * so it can rebuild its cached values.
 */
using System;

namespace NorveVia.Kis.UI.Agreements.Tfu.Common.Services
{
    public sealed class ProductUpdateFacadeEventsService
    {
        public event Action? OldProductInfoChanged;

        internal void RaiseOldProductInfoChanged()
        {
            OldProductInfoChanged?.Invoke();
        }
    }
}
