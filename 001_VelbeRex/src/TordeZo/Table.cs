using System;
using System.Collections.Generic;
using System.Globalization;

namespace TordeZo
{
    /// <summary>
    /// An in-memory table. A record's key is the value of its index field, or the values of its
    /// index fields joined by "_"; keys are compared as text, so 1 from Lua finds "1" from JSON.
    /// A table without index fields numbers its records in insertion order.
    /// </summary>
    public class Table : EventDispatcher, ITable
    {
        private IDatabase _database;
        private string _name;
        private string[] _indexFields;
        private Dictionary<object, IData> _records = new Dictionary<object, IData>();
        private int _autoKey;

        public Table(string name)
            : this(name, new string[0])
        {
        }

        public Table(string name, string indexField)
            : this(name, string.IsNullOrEmpty(indexField) ? new string[0] : new string[] { indexField })
        {
        }

        public Table(string name, string[] indexFields)
        {
            _name = name;
            _indexFields = indexFields ?? new string[0];
        }

        public IDatabase Database { get { return _database; } }

        public string Name { get { return _name; } }

        public string[] IndexFields { get { return _indexFields; } }

        public IDictionary<object, IData> Records { get { return _records; } }

        public void SetDatabase(IDatabase database)
        {
            _database = database;
        }

        private static object ToKey(object value)
        {
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private object KeyOf(IData data)
        {
            if (_indexFields.Length == 0) return null;
            if (_indexFields.Length == 1) return ToKey(data.Get(_indexFields[0]));
            string[] values = new string[_indexFields.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (string)ToKey(data.Get(_indexFields[i]));
            }
            return string.Join("_", values);
        }

        public bool HasRecord(object key)
        {
            key = ToKey(key);
            return key != null && _records.ContainsKey(key);
        }

        /// <summary>
        /// A null key gives the first record: the single record of a table without an index field.
        /// </summary>
        public IData GetRecord(object key = null)
        {
            if (key == null)
            {
                foreach (IData data in _records.Values) return data;
                return null;
            }
            IData record;
            return _records.TryGetValue(ToKey(key), out record) ? record : null;
        }

        /// <summary>
        /// A list passed in is filled and returned.
        /// </summary>
        public List<IData> ToDataList(List<IData> list = null)
        {
            if (list == null) list = new List<IData>();
            list.AddRange(_records.Values);
            return list;
        }

        /// <summary>
        /// A limit of 0 takes every record that passes the filter.
        /// </summary>
        public List<IData> Select(Func<IData, bool> filter, List<IData> list = null, int limit = 0)
        {
            if (list == null) list = new List<IData>();
            int count = 0;
            foreach (IData data in _records.Values)
            {
                if (limit > 0 && count >= limit) break;
                if (filter == null || filter(data))
                {
                    list.Add(data);
                    count++;
                }
            }
            return list;
        }

        public int Count(Func<IData, bool> filter, int limit = 0)
        {
            int count = 0;
            foreach (IData data in _records.Values)
            {
                if (limit > 0 && count >= limit) break;
                if (filter == null || filter(data)) count++;
            }
            return count;
        }

        /// <summary>
        /// A record whose key is already there, or an indexed record without its key, is refused.
        /// </summary>
        public bool Insert(IData data)
        {
            object key = _indexFields.Length == 0 ? (object)(_autoKey++).ToString() : KeyOf(data);
            if (key == null || _records.ContainsKey(key)) return false;
            _records.Add(key, data);
            return true;
        }

        /// <summary>
        /// Copies the fields of data onto the record with the key and returns that record, or null
        /// when there is none.
        /// </summary>
        public IData Update(object key, IData data)
        {
            IData record = key == null ? null : GetRecord(key);
            if (record == null) return null;
            Merge(record, data);
            return record;
        }

        public bool UpdateByFunction(Func<IData, bool> filter, IData data)
        {
            bool updated = false;
            foreach (IData record in _records.Values)
            {
                if (filter(record))
                {
                    Merge(record, data);
                    updated = true;
                }
            }
            return updated;
        }

        private static void Merge(IData record, IData data)
        {
            Data target = record as Data;
            Data source = data as Data;
            if (target == null || source == null || target == source) return;
            foreach (string field in source.Keys)
            {
                target.Set(field, source.Get(field));
            }
        }

        /// <summary>
        /// Puts the record in place of the one with its key and returns the one it replaced, or
        /// null when it was new.
        /// </summary>
        public IData Replace(IData data)
        {
            object key = KeyOf(data);
            if (key == null)
            {
                Insert(data);
                return null;
            }
            IData old = GetRecord(key);
            _records[key] = data;
            return old;
        }

        public bool Delete(object key)
        {
            key = ToKey(key);
            return key != null && _records.Remove(key);
        }

        public bool DeleteByFunction(Func<IData, bool> filter)
        {
            List<object> keys = new List<object>();
            foreach (KeyValuePair<object, IData> pair in _records)
            {
                if (filter(pair.Value)) keys.Add(pair.Key);
            }
            foreach (object key in keys)
            {
                _records.Remove(key);
            }
            return keys.Count > 0;
        }

        public void Truncate()
        {
            _records.Clear();
            _autoKey = 0;
        }
    }
}
