/*
 * Describes the database the game code talks to. It holds tables reached by name, and record calls
 * whose first argument names the table and whose other arguments match the same-named ITable call.
 * Database implements this by forwarding.
 */
using System;
using System.Collections.Generic;

namespace TordeZo
{
    /// <summary>
    /// Named tables, and the record calls of a table by its name.
    /// </summary>
    public interface IDatabase
    {
        string Name { get; }
        IDictionary<string, ITable> Tables { get; }
        void AddTable(ITable table);
        ITable GetTable(string name);
        T GetTable<T>(string name) where T : class, ITable;
        void DropTable(string name);
        bool HasTable(string name);
        /// <summary>
        /// Key is optional and defaults to null. What a null key returns is up to the table.
        /// </summary>
        IData GetRecord(string table, object key = null);
        /// <summary>
        /// The caller can pass a list to fill, and a limit on how many matches to collect.
        /// </summary>
        IList<IData> Select(string table, Func<IData, bool> filter, List<IData> list = null, int limit = 0);
        int Count(string table, Func<IData, bool> filter, int limit = 0);
        bool Insert(string table, IData data);
        IData Update(string table, object key, IData data);
        bool UpdateByFunction(string table, Func<IData, bool> filter, IData data);
        IData Replace(string table, IData data);
        bool Delete(string table, object key);
        bool DeleteByFunction(string table, Func<IData, bool> filter);
        void TruncateTable(string name);
        void Clear();
    }
}
