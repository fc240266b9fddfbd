/*
 * Serves row counts, pages and open query collections of report rows from an SQLite file opened
 * read-only, and each derived provider supplies the query for its own rows. Every fetch opens and
 * closes its own connection through Factory, except GetCollection, which hands its connection to a
 * collection that closes it on dispose. SetQueryParameters stores the settings that CommonFilter
 * applies to each query and marks them changed, so the next FetchCount runs OnBeforeQuery once
 * before counting.
 */
using NorveVia.UI.Core;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace NorveVia.UI.Platform.Reports.Model;

public abstract class DbItemsProvider<T> : IItemsProvider<T>
{
    private readonly string _configString;

    protected DbItemsProvider(string dbLocation)
    {
        _eventsProvider = ComponentTracer.Get("DbItemsProvider_eventsProvider");
        // Mode=ReadOnly makes SQLite refuse writes through these connections; for example,
        // dbLocation r.db gives Data Source=r.db;Mode=ReadOnly.
        _configString = $"Data Source={dbLocation};Mode=ReadOnly";

        _eventsProvider.TraceInformation($"Db connection string {_configString}");
    }

    /// <summary>
    /// Starts true so that the first FetchCount also runs OnBeforeQuery, even if no parameters were
    /// ever set.
    /// </summary>
    private bool _isParametersChanged = true;
    protected QueryParameters? _parameters { get; private set; }

    private readonly ComponentTracer _eventsProvider;

    public int FetchCount()
    {
        using DataConnection connection = Factory();

        // Only this path calls OnBeforeQuery, so after parameters change a count has to run before
        // paging if the hook's work matters to the rows.
        if (_isParametersChanged)
        {
            _isParametersChanged = false;
            OnBeforeQuery(connection);
        }

        return GetItems(connection).Count();
    }

    public void SetQueryParameters(QueryParameters parameters)
    {
        _eventsProvider.TraceInformation($"Settings new query parameters {parameters}");
        _parameters = parameters;
        _isParametersChanged = true;
    }

    public IList<T> FetchRange(int startIndex, int count)
    {
        using DataConnection connection = Factory();
        // Skip and Take page through the query in its own order; startIndex 40 with count 20
        // returns the 41st to 60th rows.
        IQueryable<T> rQuery = GetItems(connection).Skip(startIndex).Take(count);
        return rQuery.ToList();
    }

    /// <summary>
    /// The returned collection owns the new connection and closes it only when disposed, so the
    /// caller must dispose it.
    /// </summary>
    public IItemsCollection<T> GetCollection() => new DisposableCollection(Factory(), GetItems);
    
    public void CancelSearch() => throw new NotImplementedException();

    protected abstract IQueryable<T> GetItems(DataConnection db);
    
    protected IQueryable<T> Items<TIn>(DataConnection dbManager, Func<TIn, T> generator) where TIn : BaseEvent
    {
        // Time and severity filtering is applied to the source table before generator maps each
        // TIn row into T.
        IQueryable<TIn> query = CommonFilter(dbManager.GetTable<TIn>());
        return query.Select(row => generator(row));
    }
    
    protected IQueryable<T> Items<TIn>(DataConnection dbManager, Expression<Func<TIn, bool>> filter, Func<TIn, T> generator) where TIn : BaseEvent
    {
        IQueryable<TIn> query = CommonFilter(dbManager.GetTable<TIn>());
        // The caller's filter is added after the common filter.
        return query.Where(filter).Select(row => generator(row));
    }

    protected virtual void OnBeforeQuery(DataConnection db)
    {
    }

    /// <summary>
    /// Follows the dispose pattern: the finalizer path skips disposing the connection and only
    /// marks this collection as disposed.
    /// </summary>
    private sealed class DisposableCollection : IItemsCollection<T>, IDisposable
    {
        private readonly DataConnection _dbManager;
        private readonly Func<DataConnection, IQueryable<T>> _itemsProvider;
        private bool _disposedValue = false;

        public DisposableCollection(DataConnection dbManager, Func<DataConnection, IQueryable<T>> itemsProvider)
        {
            _dbManager = dbManager;
            _itemsProvider = itemsProvider;
        }

        public IQueryable<T> FetchAll()
        {
            // After disposal the connection is closed, so handing out a query would fail later;
            // this fails at once instead.
            if (_disposedValue)
            {
                throw new ObjectDisposedException(nameof(DisposableCollection));
            }

            return _itemsProvider(_dbManager);
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _dbManager.Dispose();
                }

                _disposedValue = true;
            }
        }

        ~DisposableCollection()
        {
            Dispose(disposing: false);
        }
    }

    /// <summary>
    /// InlineParameters writes query values into the SQL text rather than binding them as
    /// parameters.
    /// </summary>
    protected DataConnection Factory()
    {
        // ReSharper disable once NotDisposedResourceIsReturnedByFunction
        return new DataConnection(new DataOptions().UseSQLite(_configString, SQLiteProvider.Microsoft)) { InlineParameters = true };
    }

    protected IQueryable<TEvent> CommonFilter<TEvent>(IQueryable<TEvent> source) where TEvent : BaseEvent
    {
        // Without parameters no condition is added and every row is returned.
        if (_parameters == null)
        {
            return source;
        }

        _eventsProvider.TraceInformation($"Applying common filters for {_parameters}");
        
        // Starts from an always-true predicate that the time and severity helpers then build on
        // using the stored parameters.
        Expression<Func<TEvent, bool>> commonExpression = _ => true;
        commonExpression = commonExpression
            .FilterByTime(_parameters)
            .FilterBySeverity(_parameters.SeverityFlags);
        
        return source.Where(commonExpression);
    }
}
