namespace NorveVia.UI.Platform.Services.Tasks.Statistics
{
    public abstract partial class StatisticWrapperBase<TNativeStatistic>
    {
        /// <summary>
        /// Takes a newly read statistic: when it differs from CurrentValue it becomes the current
        /// value and StatisticChanged is raised. Returns whether it changed.
        /// </summary>
        protected bool UpdateStatistic(TNativeStatistic statistic)
        {
            if (Equals(statistic, CurrentValue))
            {
                return false;
            }

            CurrentValue = statistic;
            StatisticChanged?.Invoke(statistic);
            return true;
        }
    }
}
