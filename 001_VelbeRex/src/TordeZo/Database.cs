/*
 * Keeps named tables in a dictionary and passes each record call on to the table found by that
 * name, so callers only need the table's name. AddTable and DropTable keep each table's
 * back-reference to this database in step with whether it is held here. Every record call looks
 * the table up first. When the name is unknown it returns a neutral value instead of throwing:
 * null, false, 0, or the list the caller passed in.
 */
using System;
using System.Collections.Generic;

namespace TordeZo
{
    /// <summary>
    /// The game's in-memory database: tables by name. The record calls name their table and do
    /// nothing, giving null, false or 0, when it is not there.
    /// </summary>
    public class Database : EventDispatcher, IDatabase
    {
        private string _name;
        private Dictionary<string, ITable> _tables = new Dictionary<string, ITable>();

        public Database(string name)
        {
            _name = name;
        }

        public string Name { get { return _name; } }

        public IDictionary<string, ITable> Tables { get { return _tables; } }

        public void AddTable(ITable table)
        {
            // The table is told its database before it is stored. Adding a second table under the
            // same name replaces the first in the dictionary, but the first table keeps its
            // reference to this database.
            table.SetDatabase(this);
            _tables[table.Name] = table;
        }

        public ITable GetTable(string name)
        {
            ITable table;
            // A null name gives null here, because a Dictionary lookup with a null key would
            // throw.
            return name != null && _tables.TryGetValue(name, out table) ? table : null;
        }

        public T GetTable<T>(string name) where T : class, ITable
        {
            // Gives null both when the name is unknown and when the table is not of type T.
            return GetTable(name) as T;
        }

        public void DropTable(string name)
        {
            ITable table = GetTable(name);
            if (table == null) return;
            // The table is removed first and then detached, so it no longer points at this
            // database.
            _tables.Remove(name);
            table.SetDatabase(null);
        }

        public bool HasTable(string name)
        {
            return GetTable(name) != null;
        }

        public IData GetRecord(string table, object key = null)
        {
            ITable t = GetTable(table);
            return t == null ? null : t.GetRecord(key);
        }

        public IList<IData> Select(string table, Func<IData, bool> filter, List<IData> list = null, int limit = 0)
        {
            ITable t = GetTable(table);
            // With no such table, the caller's list comes back untouched; it is null if none was
            // passed.
            return t == null ? list : t.Select(filter, list, limit);
        }

        public int Count(string table, Func<IData, bool> filter, int limit = 0)
        {
            ITable t = GetTable(table);
            return t == null ? 0 : t.Count(filter, limit);
        }

        public bool Insert(string table, IData data)
        {
            ITable t = GetTable(table);
            // The && makes this false for a missing table without calling Insert.
            return t != null && t.Insert(data);
        }

        public IData Update(string table, object key, IData data)
        {
            ITable t = GetTable(table);
            return t == null ? null : t.Update(key, data);
        }

        public bool UpdateByFunction(string table, Func<IData, bool> filter, IData data)
        {
            ITable t = GetTable(table);
            return t != null && t.UpdateByFunction(filter, data);
        }

        public IData Replace(string table, IData data)
        {
            ITable t = GetTable(table);
            return t == null ? null : t.Replace(data);
        }

        public bool Delete(string table, object key)
        {
            ITable t = GetTable(table);
            return t != null && t.Delete(key);
        }

        public bool DeleteByFunction(string table, Func<IData, bool> filter)
        {
            ITable t = GetTable(table);
            return t != null && t.DeleteByFunction(filter);
        }

        public void TruncateTable(string name)
        {
            ITable t = GetTable(name);
            // Truncate empties the table but keeps it registered, unlike DropTable.
            if (t != null) t.Truncate();
        }

        public void Clear()
        {
            // Unlike DropTable, this empties the dictionary without calling SetDatabase(null) on
            // the removed tables.
            _tables.Clear();
        }
    }
}
