using System;
using System.Collections.Generic;
using System.Globalization;

namespace TordeZo
{
    /// <summary>
    /// Values by key, kept in the order they were first set. JSON scalars arrive as strings, so
    /// the typed getters convert.
    /// </summary>
    public class Data : IData, IFormularDataRetriever, ICloneable
    {
        private Dictionary<string, object> _values = new Dictionary<string, object>();
        private List<string> _keys = new List<string>();

        public Data()
        {
        }

        public ICollection<string> Keys
        {
            get { return _keys; }
        }

        public object Get(string key)
        {
            object value;
            return key != null && _values.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// A missing key or a value of another type gives the type's default.
        /// </summary>
        public T Get<T>(string key)
        {
            object value = Get(key);
            return value is T ? (T)value : default(T);
        }

        public void Set(string key, object value)
        {
            if (!_values.ContainsKey(key))
            {
                _keys.Add(key);
            }
            _values[key] = value;
        }

        /// <summary>
        /// A missing key gives "".
        /// </summary>
        public string GetString(string key)
        {
            object value = Get(key);
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public int GetInt(string key)
        {
            return (int)GetDouble(key);
        }

        public float GetFloat(string key)
        {
            return (float)GetDouble(key);
        }

        /// <summary>
        /// "true" and "false" in any case, or a number that is not 0.
        /// </summary>
        public bool GetBool(string key)
        {
            object value = Get(key);
            if (value is bool) return (bool)value;
            bool b;
            if (value != null && bool.TryParse(value.ToString(), out b)) return b;
            return GetDouble(key) != 0;
        }

        private double GetDouble(string key)
        {
            object value = Get(key);
            if (value == null || value is bool) return 0;
            if (value is IConvertible && !(value is string)) return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            double d;
            return double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>
        /// The values that are records, in key order: the rows of a sheet.
        /// </summary>
        public List<IData> ToDataList()
        {
            List<IData> list = new List<IData>();
            foreach (string key in _keys)
            {
                IData data = _values[key] as IData;
                if (data != null) list.Add(data);
            }
            return list;
        }

        /// <summary>
        /// A shallow copy: nested records and lists are shared.
        /// </summary>
        public object Clone()
        {
            Data data = new Data();
            foreach (string key in _keys)
            {
                data.Set(key, _values[key]);
            }
            return data;
        }
    }
}
