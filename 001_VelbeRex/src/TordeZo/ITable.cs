/*
 * Describes one table: its name, the fields that form a record's key, the records by key, and the
 * record calls the database forwards by table name. Database calls SetDatabase when the table is
 * added or dropped.
 */
using System;
using System.Collections.Generic;

namespace TordeZo
{
    /// <summary>
    /// A table of records keyed by their index fields.
    /// </summary>
    public interface ITable
    {
        IDatabase Database { get; }
        string Name { get; }
        string[] IndexFields { get; }
        IDictionary<object, IData> Records { get; }
        void SetDatabase(IDatabase database);
        bool HasRecord(object key);
        IData GetRecord(object key = null);
        /// <summary>
        /// Like Select, it can fill a list passed in by the caller.
        /// </summary>
        List<IData> ToDataList(List<IData> list = null);
        List<IData> Select(Func<IData, bool> filter, List<IData> list = null, int limit = 0);
        int Count(Func<IData, bool> filter, int limit = 0);
        bool Insert(IData data);
        IData Update(object key, IData data);
        bool UpdateByFunction(Func<IData, bool> filter, IData data);
        IData Replace(IData data);
        bool Delete(object key);
        bool DeleteByFunction(Func<IData, bool> filter);
        void Truncate();
    }
}
