namespace NorveVia.Platform.NativeInterop.Eka.Product.Reports.Fim
{
    /// <summary>
    /// Files aggregation type
    /// </summary>
    public enum AggregationType
    {
        /// <summary>
        /// Grouping by files
        /// </summary>
        File = 0,
        /// <summary>
        /// Grouping by scope
        /// </summary>
        Scope = 1,
    }
}
