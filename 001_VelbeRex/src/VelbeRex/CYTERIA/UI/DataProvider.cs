using System.Collections.Generic;
using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
    /// <summary>
    /// 数据源: the rows behind a ScrollViewReused or ScrollViewFlow. Each change dispatches an
    /// event whose Params is the row index: Add and Insert "OnItemAdd", Set "OnItemUpdate",
    /// RemoveAt "OnItemRemove".
    /// </summary>
    public class DataProvider : EventDispatcher
    {
        private const string OnItemAdd = "OnItemAdd";
        private const string OnItemUpdate = "OnItemUpdate";
        private const string OnItemRemove = "OnItemRemove";

        private readonly List<IData> _list;

        public DataProvider()
        {
            _list = new List<IData>();
        }

        /// <summary>
        /// The rows are copied, so later changes to list do not reach the provider.
        /// </summary>
        public DataProvider(IList<IData> list)
        {
            _list = list == null ? new List<IData>() : new List<IData>(list);
        }

        /// <summary>
        /// 数据数量
        /// </summary>
        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// The row at index, or null when the index is out of range or the row is not a Data.
        /// </summary>
        public Data Get(int index)
        {
            if (index < 0 || index >= _list.Count)
                return null;
            return _list[index] as Data;
        }

        public void Add(Data data)
        {
            _list.Add(data);
            DispatchEvent(new Event(OnItemAdd, _list.Count - 1, this));
        }

        public void Insert(int index, Data data)
        {
            _list.Insert(index, data);
            DispatchEvent(new Event(OnItemAdd, index, this));
        }

        public void Set(int index, Data data)
        {
            _list[index] = data;
            DispatchEvent(new Event(OnItemUpdate, index, this));
        }

        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
            DispatchEvent(new Event(OnItemRemove, index, this));
        }
    }
}
