/*
 * Holds a texture plus a list of SpriteInfo entries and looks up sprites by position or by
 * case-insensitive id. The id map is built from lowercased ids on first access to indexMap and
 * then cached, so entries added to the list afterwards are not in it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VelbeRex.CYTERIA.UI
{
    public class SpriteAsset : ScriptableObject
    {
        /// <summary>
        /// 贴图
        /// </summary>
        public Texture texSource;

        /// <summary>
        /// 批量划分小图
        /// </summary>
        [HideInInspector]
        public List<SpriteInfo> listSpriteInfo;

        /// <summary>
        /// 下标索引
        /// </summary>
        private Dictionary<string, int> _indexMap;

        public Dictionary<string, int> indexMap
        {
            get
            {
                if (_indexMap == null)
                {
                    CreateIndexMap();
                }
                return _indexMap;
            }
        }

        public int Count
        {
            get { return listSpriteInfo.Count; }
        }

        /// <summary>
        /// 根据索引获取图片资源
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>图片资源id</returns>
        public Sprite GetSprite(int index)
        {
            // Out-of-range positions, including any position on an empty list, return null.
            if (index < 0 || index >= listSpriteInfo.Count)
            {
                return null;
            }
            return listSpriteInfo[index].sprite;
        }

        public Sprite GetSpriteById(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            // 默认第一个
            int index = 0;
            // Lowercased to match the map's keys.
            id = id.ToLower();
            // An unknown id falls through to index 0, which yields null on an empty list.
            if (indexMap.ContainsKey(id))
            {
                index = indexMap[id];
            }
            return GetSprite(index);
        }

        /// <summary>
        /// 创建索引
        /// </summary>
        void CreateIndexMap()
        {
            _indexMap = new Dictionary<string, int>();
            for (int i = 0, size = listSpriteInfo.Count; i < size; ++i)
            {
                SpriteInfo info = listSpriteInfo[i];
                string id = info.id.ToLower();
                // Ids that match after lowercasing keep the first position; e.g. "Icon" at 2 and
                // "icon" at 5 both map to 2.
                if (!_indexMap.ContainsKey(id))
                {
                    _indexMap.Add(id, i);
                }
            }
        }
    }
}
