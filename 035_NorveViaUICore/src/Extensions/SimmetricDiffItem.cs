namespace NorveVia.UI.Core.Extensions
{
    public record SimmetricDiffItem<TKey, TValue>(TKey Key, bool ExistsInOld, TValue OldValue, bool ExistsInNew, TValue NewValue)
	{
		/// <summary>
		/// ExistsInNew is checked first, so anything absent from new reports Deleted.
		/// </summary>
		public DiffAction Action => ExistsInNew ? (ExistsInOld ? DiffAction.Updated : DiffAction.Added) : DiffAction.Deleted;
	}
}
